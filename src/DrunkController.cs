/*
 * Places the player at a saved station on load, sways its yaw at a speed set by a persisted drunk
 * level, and spawns the next beer. The level lives in PlayerPrefs key "DL": Awake reads it,
 * AddDrunkLevel raises and saves it, Addbeer hands placement to the sibling Stations.
 */
using UnityEngine;

public class DrunkController : MonoBehaviour
{
    [SerializeField]
    private GameObject beerPrefab;

    [SerializeField]
    private float[] drunkLevelSpeed;
    private int drunkLevel;

    private string stationLevel;


    private void Awake()
    {
        drunkLevel = PlayerPrefs.GetInt("DL", 0);

        // With level 0 and no saved name, this is "Station1".
        stationLevel = PlayerPrefs.GetString("SL", "Station" + (drunkLevel + 1));

        Transform station = GameObject.Find(stationLevel).transform;

        transform.position = new Vector3(station.position.x, transform.position.y, station.position.z);

        Addbeer();
    }

    void Update()
    {


        // Swings between -45 and 45 degrees; drunkLevelSpeed needs an entry for every reachable
        // level.
        transform.localEulerAngles = new Vector3(0, PingPong(Time.time * drunkLevelSpeed[drunkLevel], -45, 45), 0);
    }

    float PingPong(float aValue, float aMin, float aMax)
    {
        // Example: value 100 gives PingPong(100, 90) = 80, so 35 degrees.
        return Mathf.PingPong(aValue, aMax - aMin) + aMin;

    }
    public void AddDrunkLevel(){
        drunkLevel++;
        PlayerPrefs.SetInt("DL", drunkLevel);
        print(drunkLevelSpeed[drunkLevel]);
    }

    public void Addbeer()
    {
        // Beers go up to "Station5", reached when the level is 3.
        if(drunkLevel < 4){
            GetComponent<Stations>().AddBeer("Station" + (drunkLevel + 2),beerPrefab);
        }
       
    }
}
