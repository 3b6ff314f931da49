/*
 * Static career choice: Scene.ChooseCareer sets the mode to 2 (else 0) and the race.
 */
using UnityEngine;

public class Career2 : MonoBehaviour
{
public static int CARRER_MODE;
public static int CARRER_RACE;
}
