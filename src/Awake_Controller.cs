/*
 * Lets only the locally owned Photon copy drive its motorcycle: remote copies get the controller
 * disabled and their on-screen input children hidden.
 */
using UnityEngine;

public class Awake_Controller : Photon.MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        var modelo = GetComponent<Motorcycle_Controller>();
        if (photonView.isMine)
        {
            modelo.enabled = true;
        }
        else
        {
            modelo.enabled = false;
            // Only direct children are searched, and a missing child is skipped.
            var inputs = transform.FindChild("ButtonHud");
            if (inputs)
            {
                inputs.gameObject.SetActive(false);
            }
            inputs = transform.FindChild("EasyTouch");
            if (inputs)
            {
                inputs.gameObject.SetActive(false);
            }


        }
        Debug.Log(photonView.isMine);
        // Appending the view ID gives each networked copy a distinct name.
        gameObject.name += photonView.viewID;
    }
}
