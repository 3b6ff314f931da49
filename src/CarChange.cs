/*
 * Holds selectScreen as one static flag, shared by every script for the whole run.
 */
using UnityEngine;

public class CarChange : MonoBehaviour
{
public static bool selectScreen;
}
