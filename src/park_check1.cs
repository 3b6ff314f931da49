/*
 * Start resets the static START_TAKSI to 0; a Player-tagged collider entering sets it to 1.
 */
using UnityEngine;

public class park_check1 : MonoBehaviour
{
public static int START_TAKSI;
 void Start()
{
START_TAKSI = 0; 
}

 void OnTriggerEnter (Collider other) 
 {
    if (other.gameObject.tag == "Player") {START_TAKSI = 1;}
 }
}
