/*
 * Two static values, Speed and canControls, held once for the whole program.
 */
using UnityEngine;

public class CarControllerV2 : MonoBehaviour
{
public static float Speed;
public static int canControls;
}
