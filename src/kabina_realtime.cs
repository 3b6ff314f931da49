/*
 * Configures this object's camera at startup from Menu.TIME_REALITME_SELECT: 1 gives solid colour
 * and far plane 300, 0 gives skybox and far plane 100.
 */
using UnityEngine;

 public class kabina_realtime : MonoBehaviour
{


void Start()
{
   if (Menu.TIME_REALITME_SELECT == 1)
  {
    gameObject.GetComponent<Camera>().clearFlags = CameraClearFlags.SolidColor;
    gameObject.GetComponent<Camera>().farClipPlane = 300;
    }
   if (Menu.TIME_REALITME_SELECT == 0)
  {
    gameObject.GetComponent<Camera>().clearFlags = CameraClearFlags.Skybox;
    gameObject.GetComponent<Camera>().farClipPlane = 100;
    }

}




}
