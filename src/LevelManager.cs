/*
 * Race-session singleton that persists across reloads of the same race. It gathers the scene's
 * checkpoints in order and tracks a running time and score. Offline the time counts down and
 * refills from cpTimes at checkpoints; online it counts up until End. It also stores respawn
 * snapshots and holds the HUD, pause, victory, fall and online panels that other scripts register
 * through its setters.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	//Caja con el punto de control.
	private GameObject[] _checkPoints;
	public int _currentCheckPoint = 1;
	public int _currentCP2 = 1;
	public float[] cpTimes;
	
	/// <summary>
	/// Index of the next cpTimes entry to use. Each refill advances it once, so every entry is used
	/// at most once.
	/// </summary>
	private int _cpIndex = 0;

	private float _timeInCheckPoint = 0.5f;
	private float _scoreInCheckPoint;
	private float _currentTime = 0.5f;
	private float _currentScore;

	private int _publicidad = 15;
	private bool _chartOrAdmod = true;
	
	Motorcycle_Controller _motorCycle;
	public PhotonPlay phoplay;

	//HUD
	UIPanel _panelHUD;
	GameObject _panelButton;
	UIPanel _panelPause;
	UIPanel _panelVictory;
	UIPanel _panelFall;
	UIPanel _panelOnline;

	private static LevelManager _instance;

	void Awake () {
		// When the race scene reloads, the surviving manager already owns the checkpoints. It
		// removes the duplicate set from the new scene, and this copy destroys itself.
		if (getPtr() != null)
		{
			getPtr().deleteRestantCheckPoint();
			Destroy(this.gameObject);
			return;
		}
		
		_instance = this;
		Init();
	}

	public static LevelManager getPtr()
	{
		return _instance;
	}
	
	void Init()
	{
		// Detaching is needed before DontDestroyOnLoad. Checkpoints are then parented under this
		// object so they persist with it. sortCheckPoint reads getPtr, so _instance must be set
		// first.
		transform.parent = null;
		DontDestroyOnLoad(this.gameObject);
		_checkPoints = sortCheckPoint(GameObject.FindGameObjectsWithTag("CheckPoint"));
		_currentTime = 0.5f;
		_currentScore = 0;
	}
	
	bool finish;
	
	void Update()
	{
		// Online, the clock counts up until End sets finish. Offline, it counts down, and the fall
		// panel is reactivated every frame while time is at or below zero.
		if(PhotonNetwork.connected)
		{
			if(!finish)
				_currentTime += Time.deltaTime;
		}
		else
		{
			_currentTime -= Time.deltaTime;
			if(_currentTime <= 0)
			{
				activatePanel();
			}
		}
	}
	
	public float getCurrentScore()
	{
		return _currentScore;
	}
	
	public void setCurrentScore(int currentScore)
	{
		_currentScore = currentScore;
	}
	
	public string getCurrentTime()
	{
		int currentTimeInt = 0;
		string time = string.Empty;
		// The cast binds before the division, giving whole minutes and seconds with two-digit
		// padding: 125.7 gives 2 and 5, so "02:05".
		currentTimeInt = (int)_currentTime/60;
		time += (currentTimeInt < 10 ? "0" + currentTimeInt : currentTimeInt.ToString()) + ":";
		currentTimeInt = (int)_currentTime%60;
		time += currentTimeInt < 10 ? "0" + currentTimeInt : currentTimeInt.ToString();
		return time;
	}

	public string getCurrentScoreText()
	{
		int currentTimeInt = 0;
		string time = string.Empty;
		currentTimeInt = (int)_currentScore/60;
		time += (currentTimeInt < 10 ? "0" + currentTimeInt : currentTimeInt.ToString()) + ":";
		currentTimeInt = (int)_currentScore%60;
		time += currentTimeInt < 10 ? "0" + currentTimeInt : currentTimeInt.ToString();
		return time;
	}
	
	public Motorcycle_Controller getMotorCycle()
	{
		return _motorCycle;
	}
	
	public void setMotorCycle(Motorcycle_Controller motorCycle)
	{
		_motorCycle = motorCycle;
	}
	
	public void deleteRestantCheckPoint(){

		GameObject[] currentCheckPoints = GameObject.FindGameObjectsWithTag("CheckPoint");
		foreach(GameObject checkP in currentCheckPoints){
			int i = 0;
			// Linear search for this checkpoint among the stored ones. The first checkpoint not
			// found has its parent destroyed, and the loop then stops.
			for(;i<_checkPoints.Length && _checkPoints[i].GetInstanceID() != checkP.GetInstanceID();i++);
			
			if(i >= _checkPoints.Length){
				Destroy (checkP.transform.parent.gameObject);
				break;
			}
		}
	}
	
	GameObject[] sortCheckPoint(GameObject[] checks){
		GameObject[] checkPoint = new GameObject[checks.Length];
		
		foreach(GameObject check in checks){
			// The name characters at index 10–11 hold a 1-based checkpoint number, which sets the
			// array slot. Numbers larger than the count, or duplicate numbers, break this
			// ordering.
			checkPoint[(System.Convert.ToInt32(check.name.Substring(10,2))-1)] = check;
			check.transform.parent = LevelManager.getPtr().transform;
		}
		
		return checkPoint;
	} 
	
	public void setCheckPointPass(GameObject checkPoint){
		_currentCheckPoint = System.Convert.ToInt32(checkPoint.name.Substring(10,2));
		// Reaching the checkpoint whose number equals the count finishes the race. Offline it
		// records the result and shows victory, online it calls End. The game is then frozen.
		if(_currentCheckPoint == _checkPoints.Length){

			if(!PhotonNetwork.connected)
			{
				GameManager.getPtr().levelComplete((int)this._currentScore,(int)this._currentTime);
			
				LevelManager.getPtr().getPanelHUD().gameObject.SetActive(false);
				LevelManager.getPtr().getPanelButton().gameObject.SetActive(false);
				LevelManager.getPtr().getPanelVictory().gameObject.SetActive(true);
			}
			else
			{
				End();
			}
			_motorCycle.levelComplete();
			Time.timeScale = 0;
		}
		else
		{
			// A checkpoint refills the timer only once and only while cpTimes has entries.
			// Example: cpTimes {30, 25}, checkpoint 1 passed with 12 s left, so the score goes up
			// by 12, the timer becomes 30 and _cpIndex becomes 1.
			if(_currentCheckPoint > _cpIndex && _cpIndex < cpTimes.Length)
			{
				_currentScore += _currentTime;
				if(!PhotonNetwork.connected)
					_currentTime = cpTimes[_cpIndex];
				_cpIndex++;
			}
		}
		// Snapshot restored by getRespawnPosition.
		_timeInCheckPoint = _currentTime;
		_scoreInCheckPoint = _currentScore;
	}

	public void setCheckPointPassTwo(GameObject checkPoint){
		// Second progress tracker using its own counter. Finishing through it always calls End
		// with no score. It shares the respawn snapshot with setCheckPointPass.
		_currentCP2 = System.Convert.ToInt32(checkPoint.name.Substring(10,2));
		if(_currentCP2 == _checkPoints.Length){
			End();
			_motorCycle.levelComplete();
			Time.timeScale = 0;
		}
		_timeInCheckPoint = _currentTime;
		_scoreInCheckPoint = _currentScore;
	}
	
	public Vector3 getRespawnPosition(){
		if(!PhotonNetwork.connected)
		{
			// Counter goes 15, 14, … down. At 10, 5 and 0 it flips _chartOrAdmod, and at 0 it
			// returns to 15.
			_publicidad--;
			if (_publicidad % 5 == 0)
			{
				if (_publicidad > 0)
				{
				}
				else 
				{
					_publicidad = 15;
				}
				
				_chartOrAdmod = !_chartOrAdmod;
			}
			
			// VOLVEMOS A EMPEZAR
			_currentTime = _timeInCheckPoint;
			_currentScore = _scoreInCheckPoint;
		}

		// Checkpoint numbers are 1-based, so the initial value 1 respawns at the first checkpoint.
		return _checkPoints[_currentCheckPoint-1].transform.position;
	}
	
	public Vector3 getRespawnPositionTwo(){
		return _checkPoints[_currentCP2-1].transform.position;
	}

	public void setPanelOnline(UIPanel panelOnline)
	{
		_panelOnline = panelOnline;
	}

	public UIPanel getPanelOnline()
	{
		return _panelOnline;
	}
	
	public void setPanelHUD(UIPanel panelHUD)
	{
		_panelHUD = panelHUD;
	}
	
	public UIPanel getPanelHUD()
	{
		return _panelHUD;
	}
	
	public void setPanelPause(UIPanel panelPause)
	{
		_panelPause = panelPause;
	}
	
	public UIPanel getPanelPause()
	{
		return _panelPause;
	}
	
	
	
	public void setPanelVictory(UIPanel panelVictory)
	{
		_panelVictory = panelVictory;
	}
	
	public UIPanel getPanelVictory()
	{
		return _panelVictory;
	}
	
	public void setPanelButton(GameObject panelButton)
	{
		_panelButton = panelButton;
	}
	
	public GameObject getPanelButton()
	{
		return _panelButton;
	}
	
	public void setPanelFall(UIPanel panelFall)
	{
		_panelFall = panelFall;
	}

	public UIPanel getPanelFall()
	{
		return _panelFall;
	}

	public void activatePanel()
	{
		getPtr().getPanelFall().gameObject.SetActive(true);
		getPtr().getPanelButton().gameObject.SetActive(false);
		getPtr().getPanelPause().gameObject.SetActive(false);
	}

	public void End(bool lose = false)
	{
		getPtr().getPanelHUD().gameObject.SetActive(false);
		getPtr().getPanelButton().gameObject.SetActive(false);
		getPtr().getPanelOnline().gameObject.SetActive(true);
		// A loss only changes the Result label. A win hands off to phoplay. Either way finish
		// stops the online clock in Update.
		if(lose)
			getPtr().getPanelOnline().transform.FindChild("Result").GetComponent<UILabel>().text = "You Lose!";
		else
			phoplay.YouWin();
		finish = true;
	}
}
