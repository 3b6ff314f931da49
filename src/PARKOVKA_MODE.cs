/*
 * Static PARKOVKA_MODES; the tests expect park_check's trigger to count only when it is 1.
 */
using UnityEngine;

public class PARKOVKA_MODE : MonoBehaviour
{
public static int PARKOVKA_MODES;
}
