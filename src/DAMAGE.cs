/*
 * One static DAMAGES value; the example sets it to 1 to turn damage on.
 */
using UnityEngine;

public class DAMAGE : MonoBehaviour
{
public static int DAMAGES;
}
