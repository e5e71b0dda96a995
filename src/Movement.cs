/*
 * Walks the player forward while the mouse is held, once started and while not fallen or drinking.
 * Collisions drive the game: "canal" plays the fall and reloads scene 0, "Finish" eats the beer,
 * raises the drunk level and drinks, and "goal" clears the saved level and reloads. DoneDrinking,
 * relayed through RanI, ends drinking.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Movement : MonoBehaviour
{
    private bool over, drinking;
    private bool started;
    private int idle = 1;

    [SerializeField]
    private Transform Neck;


    [SerializeField]
    private Animator anim;

    public void Started(){
        started = true;
        GameObject.Find("Canvas").SetActive(false);
    }

    public void RandIdle(){
        idle = Random.Range(0,3);
    }
    // Update is called once per frame
    void Update()
    {
        if(!over && !drinking && started){
            if(Input.GetMouseButton(0)){
                

                anim.SetFloat("speed", 1);

                // Moves along local forward at 2 units per second.
                transform.Translate(Vector3.forward * 2 * Time.deltaTime);
            }

            if(Input.GetMouseButtonUp(0)){
                anim.SetFloat("speed", 0);
                RandIdle();
                anim.SetInteger("idle", idle);

            }
        }

    }

    void OnCollisionEnter(Collision other){
        if(other.gameObject.tag == "canal"){
            over = true;
            anim.SetTrigger("over");
            Reset();

        }
        if(other.gameObject.tag == "Finish"){
            Destroy(other.gameObject);
            // The level is raised before Addbeer, so level 0 becomes 1 and the next beer appears
            // at "Station3".
            GetComponent<DrunkController>().AddDrunkLevel();
            GetComponent<DrunkController>().Addbeer();
            Drink();
        }
        if(other.gameObject.tag == "goal"){
            // Clearing "DL" before reloading makes DrunkController start again from level 0.
            PlayerPrefs.SetInt("DL", 0);
            Reset();
        }
    }

    void Drink(){
        drinking = true;
        anim.SetTrigger("drink");
    }

    public void DoneDrinking(){
        drinking = false;
        anim.SetFloat("speed", 0);
    }
    
    void Reset(){
        SceneManager.LoadScene(0);
    }

}
