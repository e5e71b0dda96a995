/*
 * Spawns an unrotated prefab copy at the named station's x and z, keeping the prefab's own height.
 */
using UnityEngine;

public class Stations : MonoBehaviour
{
    public void AddBeer(string station, GameObject prefab){
        Transform beerHolder = GameObject.Find(station).transform;
        Vector3 pos = new Vector3(beerHolder.position.x,prefab.transform.position.y, beerHolder.position.z);
        Instantiate(prefab, pos, Quaternion.identity);
    }
}
