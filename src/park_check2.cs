/*
 * Start resets the static END_TAKSI to 0; a Player-tagged collider entering sets it to 1.
 */
using UnityEngine;

public class park_check2 : MonoBehaviour
{
public static int END_TAKSI;
 void Start()
{
END_TAKSI = 0; 
}

 void OnTriggerEnter (Collider other) 
 {
    if (other.gameObject.tag == "Player") {END_TAKSI = 1;}
 }
}
