/*
 * Sets the static FINISH_LINE to 1 when a Player-tagged collider enters; this class never sets it
 * back.
 */
using UnityEngine;

public class CheckFinish : MonoBehaviour
{
public static int FINISH_LINE;

 void OnTriggerEnter (Collider other) 
 {
    if (other.gameObject.tag == "Player") {FINISH_LINE = 1;}
 }
}
