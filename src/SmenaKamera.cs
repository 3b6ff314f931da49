/*
 * One static VIEW value, held once for the whole program.
 */
using UnityEngine;

public class SmenaKamera : MonoBehaviour
{
public static int VIEW;
}
