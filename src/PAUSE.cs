/*
 * One static PAUSES flag, shared by all scripts for the whole run.
 */
using UnityEngine;

public class PAUSE : MonoBehaviour
{
public static bool PAUSES;
}
