/*
 * Maps the Escape (back) key to an action for the current screen, set by _indiceDeEscenaAIr: quit,
 * pause or leave a race, or load the target scene.
 */
using UnityEngine;


public class AndroidBackButton : MonoBehaviour
{
    public GameManager.Scenes _indiceDeEscenaAIr;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
			switch(_indiceDeEscenaAIr)
			{
			case GameManager.Scenes.eNone:
				Application.Quit();
				break;
			case GameManager.Scenes.eGame:
				// The first press pauses and freezes time. A press while paused destroys the
				// persistent LevelManager so the next race builds a fresh one, then loads level
				// selection and restores time.
				if(!LevelManager.getPtr().getPanelPause().gameObject.activeSelf)
				{
					LevelManager.getPtr().getPanelHUD().gameObject.SetActive(false);
					LevelManager.getPtr().getPanelButton().gameObject.SetActive(false);
					LevelManager.getPtr().getPanelPause().gameObject.SetActive(true);
					Time.timeScale = 0;
				}
				else
				{
					Destroy(LevelManager.getPtr().gameObject);
					Application.LoadLevel((int)GameManager.Scenes.eSelectLevel);
					Time.timeScale = 1;
				}
				break;
			
			default:
				// Only targets indexed before eMultiplayer drop the network connection.
				if(_indiceDeEscenaAIr < GameManager.Scenes.eMultiplayer && PhotonNetwork.connected)
				{
					PhotonNetwork.Disconnect();
				}
				Application.LoadLevel((int)_indiceDeEscenaAIr);
				break;
			}
        }
    }

    public void changeScena(GameManager.Scenes indiceDeEscenaAIr)
    {
        _indiceDeEscenaAIr = indiceDeEscenaAIr;
    }
}
