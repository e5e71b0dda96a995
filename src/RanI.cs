/*
 * Relays animation-side calls: sets a random idle pose on its own Animator and tells Movement
 * drinking has finished.
 */
using UnityEngine;

public class RanI : MonoBehaviour
{
    private int idle = 1;
    [SerializeField]
    private GameObject Player;

    public void RandIdle(){
        idle = Random.Range(0,3);
        GetComponent<Animator>().SetInteger("idle", idle);

    }

    public void DoneDrinking(){
        Player.GetComponent<Movement>().DoneDrinking();
    }
}
