/*
 * Persistent singleton holding game-wide state: unlock progress, per-level scores and times for
 * two modes, audio and vibration settings, control mode, and current world, level and room
 * selection. Awake loads everything from PlayerPrefs, and levelComplete updates records, unlocks
 * worlds and saves. Scene indices for levels come from world and level numbers offset past the
 * menu scenes. OnLevelWasLoaded adjusts the music volume per scene.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public string version = "1.0";
	/// <summary>
	/// Number of scene indices before the first race scene. Race scene index = (world − 1) ×
	/// _levelsPerWorld + level + menuScenes.
	/// </summary>
	private const int menuScenes = 8;

	public enum Scenes {
		eNone,
		eMainMenu,
		eSelectWorld,
		eSelectLevel,
		eSettings,
		eSelectCar,
		eMultiplayer,
		eBrowse,
		eRoom,
		eGame,
	};

	
	private int _bikesUnlocked;
	public int _worldUnlocked;
	public int _levelUnlocked;
	
	public int _numWorlds = 6;
	public int _levelsPerWorld = 2;
	/// <summary>
	/// Score and time arrays are indexed 1..(_numWorlds × _levelsPerWorld). Slot 0 is allocated but
	/// never read or written by the loops here.
	/// </summary>
	public int[] _raceSuccess;
	public int[] _raceSuccessChampionship;
	public int[] _raceSuccessTime;
	public int[] _raceSuccessChampionshipTime;

	private bool _volume;
	private bool _vibration;

	public int _worldSelected;
	public int _levelSelected;
	public int _bikeSelected;
	
	private ButtonGUI.Buttons _modeChoosed;

	public bool _accelerometerMode;
	
	private int _publicidad = 2;
	private bool _chartOrAdmod = true;
	
	public bool _allLevels;
	public bool _deleteSaveData;

	public Color _selectedColor, _otherColor;

	private string roomName = string.Empty;

	public void setRoomName(string name)
	{
		roomName = name;
	}

	public string getRoomName()
	{
		if (roomName == string.Empty)
		{
			// When no name is set, a new random name is made on every call (Random.Range with ints
			// gives 1–4999), so two calls can return different names.
			return "Room " + Random.Range(1, 5000);
		}
		return roomName;
	}

	public Color getOtherColor()
	{
		return _otherColor;
	}

	public void setOtherColor(Color c)
	{
		_otherColor = c;
	}

	private static GameManager _instance;
	
	void Awake(){
		// Persisting across loads keeps these settings and records for all scenes. Each Awake
		// overwrites _instance, so getPtr returns the most recently awakened manager.
		DontDestroyOnLoad(this.gameObject);
		_instance = this;
		loadData ();
		
		// These inspector switches run after loadData, so _allLevels overrides the loaded unlock
		// counts. They are written back on the next save.
		if (_allLevels)
		{
			_bikesUnlocked = 4;
			_worldUnlocked = 10;
			_levelUnlocked = 10;
		}
		
		if (_deleteSaveData)
		{
			PlayerPrefs.DeleteAll();
			resetSaveData();
		}
	}

	public static GameManager getPtr(){
		return _instance;
	}

	public void setVibration(bool vibration)
	{
		_vibration = vibration;
	}

	public bool getVibration()
	{
		return _vibration;
	}

	public void changeVibration()
	{
		setVibration(!_vibration);
	}
	
	public void setVolume(bool volume)
	{	
		_volume = volume;
		// Sets the global AudioListener volume, so muting affects every sound, not just this
		// object's music.
		if (!_volume)
		{
			AudioListener.volume = 0;
		}
		else
		{
			AudioListener.volume = 1;
		}
	}
	
	public bool getVolume()
	{
		return _volume;
	}
	
	public void changeVolume()
	{
		setVolume(!_volume);
	}
	
	/// <summary>
	/// Modo de juego elegido, teclado, o acelerometro.
	/// </summary>
	/// <returns>
	/// The accelerometer mode.
	/// </returns>	
	public bool getAccelerometerMode(){
		return _accelerometerMode;
	}

	public void setAccelerometerMode(bool mode){
		_accelerometerMode = mode;
	}
	
	public ButtonGUI.Buttons getMode()
	{
		return _modeChoosed;
	}
	
	public void setMode(ButtonGUI.Buttons mode)
	{
		_modeChoosed = mode;
	}
	
	public void setSelectedWorld(int worldSelected){
		_worldSelected = worldSelected;
	}
	
	public void setSelectedColor(Color color)
	{
		_selectedColor = color;
	}
	
	public Color getSelectedColor()
	{
		return _selectedColor;
	}
	
	public int getSelectedWorld(){
		return _worldSelected;
	}
	
	public void setSelectedLevel(int levelSelected){
		_levelSelected = levelSelected;
	}
	
	public int getSelectedLevel(){
		return _levelSelected;
	}

	/// <summary>
	/// World last unlocked.
	/// </summary>
	/// <returns>
	/// World.
	/// </returns>
	public int getWorld(){
		return _worldUnlocked;
	}
	
	// Level last unlocked
	public int getLevel(){
		return _levelUnlocked;
	}
	
	/// <summary>
	/// Option choosed scene
	/// </summary>
	/// <returns>
	/// NumScene.
	/// </returns>
	public int getNumScene(){
		// Example with _levelsPerWorld 2: world 2, level 1 gives (1 × 2) + 1 + 8 = 11.
		int numScene = ((_worldSelected-1)*(_levelsPerWorld))+_levelSelected;
		numScene += menuScenes;
		return numScene;
	}
	
	public int getNumSceneByLevel(int level){
		int numScene = ((_worldSelected-1)*(_levelsPerWorld))+level;
		numScene += menuScenes;
		return numScene;
	}
	
	public int getNextScene(){
		// Advances the selected level and world in place, even when returning the main menu.
		// Example with 2 levels per world: world 1, level 2 becomes world 2, level 1, giving scene
		// 11. If world 2 is not unlocked, it returns eMainMenu instead.
		_levelSelected++;
		if(_levelSelected>_levelsPerWorld){
			_levelSelected = 1;
			_worldSelected++;
			//si son todos los mundos vuelta al principio.
			if(_worldSelected>_worldUnlocked){
				return (int)Scenes.eMainMenu;
			}
		}
		int numScene = ((_worldSelected-1)*(_levelsPerWorld))+_levelSelected;
		numScene += menuScenes;
		return numScene;
	}
	
	
	public bool getIsLevelComplete(int level){
		// A level counts as complete when its stored time is non-zero. Championship mode checks
		// championship times, and other modes check quick-game times.
		if(_modeChoosed == ButtonGUI.Buttons.eChampionship){

			return _raceSuccessChampionshipTime[((_worldSelected-1)*(_levelsPerWorld))+level] != 0;
		}		

			return _raceSuccessTime[((_worldSelected-1)*(_levelsPerWorld))+level] != 0;
	}
	
	public void levelComplete(int puntuation, int time){
		int[] race;
		int[] raceTime;
		// Only eQuickGame writes the quick-game arrays. Any other mode, including multiplayer or
		// unset, writes the championship ones.
		if(_modeChoosed == ButtonGUI.Buttons.eQuickGame){
			race = _raceSuccess;
			raceTime = _raceSuccessTime;
		}else{
			race = _raceSuccessChampionship;
			raceTime = _raceSuccessChampionshipTime;
		}
		
		// Both the score and the time keep the larger of the stored and new values.
		race[((_worldSelected-1)*(_levelsPerWorld))+_levelSelected] = Mathf.Max(race[((_worldSelected-1)*(_levelsPerWorld))+_levelSelected],puntuation);
		raceTime[((_worldSelected-1)*(_levelsPerWorld))+_levelSelected] = Mathf.Max(raceTime[((_worldSelected-1)*(_levelsPerWorld))+_levelSelected],time);
		
		checkWorldUnlocked();
		
		saveData();
	}

	private void checkWorldUnlocked(){
		bool allComplete = true;
		// Only championship times decide unlocking: the next world opens once every level of the
		// selected world has a non-zero championship time. Max keeps an already higher unlock.
		for(int i = 0;i<_levelsPerWorld &&allComplete;i++){
			if(_raceSuccessChampionshipTime[((_worldSelected-1)*(_levelsPerWorld))+i+1] == 0){
				allComplete = false;
			}
		}
		if(allComplete){
			_worldUnlocked = Mathf.Max(_worldUnlocked, _worldSelected + 1);
		}
	}


	public void loadData(){
		// PlayerPrefs.GetInt returns 0 for missing keys, so a first run reads zeros here.
		_worldUnlocked = PlayerPrefs.GetInt("_worldUnlocked");
		_bikesUnlocked = PlayerPrefs.GetInt("_bikesUnlocked");
		_levelUnlocked = PlayerPrefs.GetInt("_levelUnlocked");
		setVolume(PlayerPrefs.GetInt("_volume") == 0 ? false : true);
		_vibration =  PlayerPrefs.GetInt("_vibration") == 0 ? false : true;
		// Arrays are rebuilt with one extra slot so level numbers can be used directly as 1-based
		// indices.
		_raceSuccess = new int[_numWorlds*_levelsPerWorld+1];
		_raceSuccessChampionship = new int[_numWorlds*_levelsPerWorld+1];
		_raceSuccessTime = new int[_numWorlds*_levelsPerWorld+1];
		_raceSuccessChampionshipTime = new int[_numWorlds*_levelsPerWorld+1];
		
		/* Load data arcade mode and race mode*/
		for(int i = 1;i<=_levelsPerWorld*_numWorlds;i++){
			
			_raceSuccess[i] = PlayerPrefs.GetInt("race_" + i);
			_raceSuccessChampionship[i] =  PlayerPrefs.GetInt("raceChampionship_" + i);
			_raceSuccessTime[i] = PlayerPrefs.GetInt("raceTime_" + i);
			_raceSuccessChampionshipTime[i] = PlayerPrefs.GetInt("raceChampionshipTime_" + i);
		}
		
		//edge case
		if(_worldUnlocked == 0 || _bikesUnlocked == 0 || _levelUnlocked == 0){
			resetSaveData();
		}
	}
	
	
	public void saveData(){
		PlayerPrefs.SetInt("_worldUnlocked", _worldUnlocked);
		PlayerPrefs.SetInt("_bikesUnlocked", _bikesUnlocked);
		PlayerPrefs.SetInt("_levelUnlocked", _levelUnlocked);
		PlayerPrefs.SetInt("_volume", _volume == true? 1 : 0);
		PlayerPrefs.SetInt("_vibration", _vibration == true? 1 : 0);
		
		/* Save data: arcade mode, championship mode, race mode and race mode championship*/
		for(int i = 1;i<=_levelsPerWorld*_numWorlds;i++){
			PlayerPrefs.SetInt("race_" + i, _raceSuccess[i]);
			PlayerPrefs.SetInt("raceChampionship_" + i, _raceSuccessChampionship[i]);
			PlayerPrefs.SetInt("raceTime_" + i, _raceSuccessTime[i]);
			PlayerPrefs.SetInt("raceChampionshipTime_" + i, _raceSuccessChampionshipTime[i]);
		}
	}
	
	public void resetSaveData(){
		_worldUnlocked = 1;
		_bikesUnlocked = 1;
		_levelUnlocked = 1;
		setVolume(true);
		_vibration = true;
		
		//resetSaveData arcade mode and race Championship mode
		for(int i = 1;i<=_levelsPerWorld*_numWorlds;i++){
			PlayerPrefs.SetInt("race_" + i, 0);
			PlayerPrefs.SetInt("raceTournament_" + i, 0);
			PlayerPrefs.SetInt("raceTime_" + i, 0);
			PlayerPrefs.SetInt("raceTournamentTime_" + i, 0);
			
			_raceSuccess[i] = 0;
			_raceSuccessChampionship[i] = 0;
			_raceSuccessTime[i] = 0;
			_raceSuccessChampionshipTime[i] = 0;
		}

		saveData();
	}
	
	void OnLevelWasLoaded(int level)
	{
		Scenes eScene = (Scenes)level;

		// Menu scenes play music at full volume. Main menu (and index 0) restarts it, and the
		// others keep it running. Every other scene index, including races cast beyond the enum,
		// lowers it to 0.3.
		switch (eScene) {
		case Scenes.eNone:
		case Scenes.eMainMenu:
			audio.Play();
			audio.volume = 1;
			break;

		case Scenes.eSelectWorld:
		case Scenes.eSelectLevel:
		case Scenes.eSettings:
			if(!audio.isPlaying)
			{
				audio.Play();
				audio.volume = 1;
			}
			else
			{
				audio.volume = 1;
			}
			break;

		default:
			audio.volume = 0.3f;
			break;
		}
	}
}
