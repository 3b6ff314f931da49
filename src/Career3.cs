/*
 * Static career choice: Scene.ChooseCareer sets the mode to 3 (else 0) and the race.
 */
using UnityEngine;

public class Career3 : MonoBehaviour
{
public static int CARRER_MODE;
public static int CARRER_RACE;
}
