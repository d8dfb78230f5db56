using UnityEngine;

/// <summary>
/// One component per HUD element; the inspector value of _iAm decides which branch of Start, Update
/// and OnPress applies.
/// </summary>
public class ElementHUD : MonoBehaviour {
	
	public enum ElementHud{
		eStart,
		ePause,
		eTime,
		eNumHole,
		eResume,
		eRetry,
		eToMainMenu,
		eNextLevel,
		ePuntuation,
		eUnlockMsg,
		
		ePanelHUD,
		ePanelButton,
		ePanelPause,
		ePanelVictory,
		ePanelFall,
		eContinueFall,
		eOnline
	};
	
	//elemento a actualizar
	//*debe ser seleccionado en el inspector
	public ElementHud _iAm;
	
	//elemento game object
	private GameObject _auxGameObject;
	
	//auxiliares de generacion de escena
	private bool _started;
	
	//elemtenos adicionales
	private Transform _game;
	
    //codigo de actualizacion de los elementos del HUD
	void Start(){
		// Each panel registers itself with LevelManager once, so later presses can fetch it
		// through the getters.
		switch(_iAm){
		case ElementHud.ePanelHUD:
			// Time.timeScale persists across scene loads, so it is reset here in case the game was
			// left paused.
			Time.timeScale = 1f;
			if(!_started){
				LevelManager.getPtr().setPanelHUD( gameObject.GetComponent<UIPanel>() );
				_started = true;
			}
		break;
		case ElementHud.ePanelButton:
			Time.timeScale = 1f;
			if(!_started){
				LevelManager.getPtr().setPanelButton( gameObject );
				_started = true;
			}
		break;
		case ElementHud.ePanelPause:
			if(!_started){
				LevelManager.getPtr().setPanelPause( gameObject.GetComponent<UIPanel>() );
				_started = true;
				// Registration comes before hiding so LevelManager keeps a reference it can
				// reactivate later.
				gameObject.SetActive(false);
			}
		break;
		case ElementHud.ePanelVictory:
			if(!_started){
				LevelManager.getPtr().setPanelVictory( gameObject.GetComponent<UIPanel>() );
				_started = true;
				gameObject.SetActive(false);
			}else{
				Time.timeScale = 0f;
			}
		break;
		case ElementHud.eOnline:
			if(!_started){
				LevelManager.getPtr().setPanelOnline( gameObject.GetComponent<UIPanel>() );
				_started = true;
				gameObject.SetActive(false);
			}else{
				Time.timeScale = 0f;
			}
		break;
		case ElementHud.ePanelFall:
			if(!_started){
				LevelManager.getPtr().setPanelFall( gameObject.GetComponent<UIPanel>() );
				_started = true;
				gameObject.SetActive(false);
			}else{
				Time.timeScale = 0f;
			}
		break;
		};
	}
	
	void Update () {
		switch(_iAm){
			case ElementHud.ePuntuation:
				GetComponent<UILabel>().text = "Time: " + LevelManager.getPtr().getCurrentScoreText();
			break;
			case ElementHud.eTime:
				GetComponent<UILabel>().text = "Time: " + LevelManager.getPtr().getCurrentTime();
			break;
		};
	}
	
	/// <summary>
	/// This acts only on release; the press-down call returns at once.
	/// </summary>
	void OnPress(bool isDown)
    {
		//Si soltamos el boton no pasa nada
		if(isDown){ return; }
		//responsultor de los eventos
		switch(_iAm){
			case ElementHud.ePause:
				// Pressing pause while the pause panel is shown resumes instead.
				if( !LevelManager.getPtr().getPanelPause().gameObject.activeSelf ){
					LevelManager.getPtr().getPanelHUD().gameObject.SetActive(false);
					LevelManager.getPtr().getPanelButton().gameObject.SetActive(false);
					LevelManager.getPtr().getPanelPause().gameObject.SetActive(true);
					// Online the clock is never frozen; only the panels swap.
					if(!PhotonNetwork.connected){
						Time.timeScale = 0f;
					}
				}else{ //Si ya esta activado el menu de pausa tenemos que reanudar el juego
					LevelManager.getPtr().getPanelHUD().gameObject.SetActive(true);
					LevelManager.getPtr().getPanelButton().gameObject.SetActive(true);
					LevelManager.getPtr().getPanelPause().gameObject.SetActive(false);
					Time.timeScale = 1f;
				}
			break;
			case ElementHud.eResume:
				LevelManager.getPtr().getPanelHUD().gameObject.SetActive(true);
				LevelManager.getPtr().getPanelButton().gameObject.SetActive(true);
				LevelManager.getPtr().getPanelPause().gameObject.SetActive(false);
				Time.timeScale = 1f;
			break;
			case ElementHud.eRetry:
				// Online, retry respawns the bike in the running scene; offline, it reloads the
				// current scene.
				if(PhotonNetwork.connected){
					LevelManager.getPtr().getPanelHUD().gameObject.SetActive(true);
					LevelManager.getPtr().getPanelButton().gameObject.SetActive(true);
					LevelManager.getPtr().getPanelPause().gameObject.SetActive(false);
					LevelManager.getPtr().getMotorCycle().Respawn();
				}else{
					Application.LoadLevel( Application.loadedLevel );
				}
			break;
			case ElementHud.eToMainMenu:
				Destroy( LevelManager.getPtr().gameObject );
				// The scale is reset before leaving so the menu does not start frozen after a
				// pause.
				Time.timeScale = 1f;

				// The Photon session is closed before the menu loads; both branches load the main
				// menu.
				if(PhotonNetwork.connected){
					PhotonNetwork.Disconnect();
					Application.LoadLevel((int)GameManager.Scenes.eMainMenu);
				}else{
					Application.LoadLevel((int)GameManager.Scenes.eMainMenu);
				}
			break;
			case ElementHud.eNextLevel:
				Destroy( LevelManager.getPtr().gameObject );
				Application.LoadLevel( GameManager.getPtr().getNextScene() );
			break;
			case ElementHud.eContinueFall:
				//TENEMOS QUE VERIFICAR SI ES ONLINE PARA NO VOLVER A CARGAR LA ESCENA ACTUAL
				//YA QUE TODO ESTA CENTRALIZADO EN EL MANAGEMENT
				if(PhotonNetwork.connected){
					LevelManager.getPtr().getMotorCycle().Respawn();
				}else{
					Application.LoadLevel( Application.loadedLevel ) ;
				}
				              
			break;
		};
	}
}
