/*
 * Static career choice: Scene.ChooseCareer sets the mode to 1 (else 0) and the race.
 */
using UnityEngine;

public class Career : MonoBehaviour
{
public static int CARRER_MODE;
public static int CARRER_RACE;
}
