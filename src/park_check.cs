/*
 * Raises static FINISH_PARK to 1 when a Player enters this trigger while PARKOVKA_MODES equals 1.
 */
using UnityEngine;

public class park_check : MonoBehaviour
{
public static int FINISH_PARK;
 void Start()
{
FINISH_PARK = 0; 
}

 void OnTriggerEnter (Collider other) 
 {
    if (other.gameObject.tag == "Player" & PARKOVKA_MODE.PARKOVKA_MODES == 1) {FINISH_PARK = 1;}
 }
}
