/*
 * Drives an in-car radio UI with two modes: a local radio that steps through preset stations -1 to
 * 5 while RADIO_MANAGER is active, and an online mode that shows SimplePlayer's station, song and
 * play time. Button methods show or hide panels and button objects, play a click or noise clip at
 * the main camera, and write the station texts. UPDATE_INFO turns the current RADIO_STATION into a
 * frequency, a localized genre and a cover sprite, and station 5 switches the music component off
 * and the MusicPlayer component on. RADIO_STATION, RADIO_STATION_SEL, PLAY_PLEER and MP3_FUNCTION
 * are public statics that Awake resets, except MP3_FUNCTION. The online handlers are attached to
 * SimplePlayer events only when PLAY_ONLINE or OPEN_RADIO runs.
 */
using UnityEngine;
using Crosstales.Radio;
using UnityEngine.UI;
using Crosstales.Radio.Model;
using Crosstales.Radio.Util;
using Crosstales.Common.Util;

public class RADIO_ : MonoBehaviour {

  public Text STATION_TXT;
  public Text TIMER_TXT;
  public Text SONG_TXT;
  public GameObject ONLINE_BUTTON_PLAY;
  public GameObject ONLINE_BUTTON_STOP;
  public GameObject ONLINE_BUTTON_NEXT;
  public GameObject ONLINE_BUTTON_PREV;
  public SimplePlayer Player;
  public GameObject RADIO_SOURCE;
  public GameObject ONLINE_MANAGER;
  public GameObject RADIO_OBJ3;
  public Material RADIO__;
  public Texture RADIO_oFF;
  public Texture RADIO_on;
  public GameObject LEVEL_SONG;
  public GameObject LEVEL_SONG_BKG;
  public GameObject PLAYER_WINDOW;
  public Sprite ROCK_IMG;
  public Sprite MY_IMG;
  public Sprite RAP_IMG; 
  public Sprite POP_IMG; 
  public Sprite SHANSON_IMG; 
  public Sprite ELECTRO_IMG; 
  public Sprite RUSSIA_IMG;
  public Sprite CLEAR_IMG; 
  public GameObject RADIO_MANAGER;
  public GameObject SONG_NAME;
  public GameObject SONG_HENRE;
  public GameObject SONG_FM;
  public GameObject SONG_IMAGE;
  public GameObject RADIO_OBJ;
  public GameObject RADIO_OBJ2;
  public GameObject RADIO_BUTTON;
  public GameObject RACIA_BUTTON;
  public AudioClip CLICK;
  public AudioClip NOISE;
  /// <summary>
  /// Current local station, held in -1..5 by NEXT_BUTTON and PREV_BUTTON; UPDATE_INFO keys every
  /// display change on this value.
  /// </summary>
  public static int RADIO_STATION;
  /// <summary>
  /// Set to 1 whenever the local radio is started or stepped, and to 0 by Awake and by the stop
  /// methods.
  /// </summary>
  public static int RADIO_STATION_SEL;
  /// <summary>
  /// Set to 1 when stepping lands on station 5; in this class only Awake sets it back to 0.
  /// </summary>
  public static int PLAY_PLEER;
  /// <summary>
  /// Only read here: 1 lets stepping reach station 5, and any other value caps it at 4.
  /// </summary>
  public static int MP3_FUNCTION;
  public GameObject PLAY_BUTTON_OBJ;
  public GameObject STOP_BUTTON_OBJ;
  public GameObject NEXT_BUTTON_OBJ;
  public GameObject PREV_BUTTON_OBJ;

  private int playtime;
  /// <summary>
  /// Whole seconds last written to TIMER_TXT, so the timer text is rewritten at most once per
  /// second.
  /// </summary>
  private int recordPlaytime;
  private RecordInfo currentRecord;
// Use this for initialization

  void Awake () {
    // Resets the statics and puts every display into its off state: dots for the song, 000.0 FM,
    // no genre, the blank sprite and the off texture on the radio material. Because the statics
    // are reset here, a new instance starts at station -1 whatever the earlier values were.
    RADIO_STATION = -1;
    RADIO_STATION_SEL = 0;
    PLAY_PLEER = 0;
    RADIO_OBJ.SetActive (false);
    STOP_BUTTON_OBJ.SetActive (false);
    SONG_NAME.GetComponent<Text>().text = "..........";
    SONG_FM.GetComponent<Text>().text = "000.0 FM";
    SONG_HENRE.GetComponent<Text>().text = string.Empty;
    SONG_IMAGE.GetComponent<Image>().sprite = CLEAR_IMG;
    PLAYER_WINDOW.SetActive (false);
    RADIO__.mainTexture = RADIO_oFF;
    LEVEL_SONG.SetActive (false);
    LEVEL_SONG_BKG.SetActive (false);
  }
  /// <summary>
  /// Handler for SimplePlayer's record change; the song line becomes "Artist - Title".
  /// </summary>
  private void onRecordChange(RadioStation station, RecordInfo record) {
    currentRecord = record;
    SONG_TXT.text = record.Artist + " - " + record.Title;
  }

  private void onBufferingProgressUpdate(RadioStation station, float progress) {
    // The "0%" format multiplies by 100, so a progress of 0.42 is shown as 42% after the library's
    // buffer label.
    TIMER_TXT.text = Constants.TEXT_BUFFER + progress.ToString ("0%");
  }

  private void onPlaybackEnd(RadioStation station) {
    // The station argument is never read, which lets PLAY_ONLINE and OPEN_RADIO call this with
    // null. The prompt texts come back only while the PLAY button is showing, which is the online
    // stopped state.
    TIMER_TXT.text = BaseHelper.FormatSecondsToHourMinSec(0);

    if(ONLINE_BUTTON_PLAY.activeInHierarchy) {
      if(GAME.LANGUAGE == "RUSSIAN") {
        STATION_TXT.text = "Нажмите кнопку PLAY";
        SONG_TXT.text = "Название песни";
      }
      else
      {
        SONG_TXT.text = "Song name";
        STATION_TXT.text = "Press PLAY";
      }
    }
  }

  private void onRecordPlayTimeUpdate(RadioStation station, RecordInfo record, float playtime) {
    
    // Compares whole seconds: 12.3 and then 12.8 both truncate to 12 and leave the text alone,
    // while 13.1 rewrites it. The playtime here is the parameter, not the field of the same name.
    if ((int)playtime != recordPlaytime) {
      recordPlaytime = (int)playtime;
      TIMER_TXT.text = BaseHelper.FormatSecondsToHourMinSec(playtime);
    }

  }
  /// <summary>
  /// Restores the online panel's stopped look: localized prompts, a 0:00 timer and only the PLAY
  /// button visible. No SimplePlayer method is called here.
  /// </summary>
  public void STOP_ONLINE()
  {
    if (GAME.LANGUAGE == "RUSSIAN") {
      STATION_TXT.text = "Нажмите кнопку PLAY";
      SONG_TXT.text = "Название песни";
    }
    else
    {
      SONG_TXT.text = "Song name";
      STATION_TXT.text = "Press PLAY";
    }
    TIMER_TXT.text = "0:00";

    ONLINE_BUTTON_STOP.SetActive(false);
    ONLINE_BUTTON_PLAY.SetActive(true);
    ONLINE_BUTTON_NEXT.SetActive(false);
    ONLINE_BUTTON_PREV.SetActive(false);
  }
  public void NEXT_ONLINE()
  {
    SONG_TXT.text = string.Empty;
    AudioSource.PlayClipAtPoint (NOISE, Camera.main.transform.position);
    // The station change itself is not made in this method; it only reads the name from
    // Player.CurrentStation.
    STATION_TXT.text = Player.CurrentStation.Name;
  }
  public void PREV_ONLINE()
  {
    SONG_TXT.text = string.Empty;
    // Same steps as NEXT_ONLINE.
    AudioSource.PlayClipAtPoint (NOISE, Camera.main.transform.position);
    STATION_TXT.text = Player.CurrentStation.Name;
  }
  public void PLAY_ONLINE()
  {
    SONG_TXT.text = string.Empty;
    STATION_TXT.text = string.Empty;
    TIMER_TXT.text = string.Empty;
    AudioSource.PlayClipAtPoint (NOISE, Camera.main.transform.position);

    // Switches to the playing button set, with STOP, NEXT and PREV shown and PLAY hidden.
    ONLINE_BUTTON_STOP.SetActive(true);
    ONLINE_BUTTON_PLAY.SetActive(false);
    ONLINE_BUTTON_NEXT.SetActive(true);
    ONLINE_BUTTON_PREV.SetActive(true);

    // Each handler is removed before it is added, so repeated calls here or in OPEN_RADIO leave
    // exactly one subscription each; removing a handler that is not attached does nothing.
    Player.OnPlaybackEnd -= this.onPlaybackEnd;
    Player.OnBufferingProgressUpdate -= this.onBufferingProgressUpdate;
    Player.OnRecordChange -= this.onRecordChange;
    Player.OnRecordPlayTimeUpdate -= this.onRecordPlayTimeUpdate;
    Player.OnPlaybackEnd += this.onPlaybackEnd;
    Player.OnBufferingProgressUpdate += this.onBufferingProgressUpdate;
    Player.OnRecordChange += this.onRecordChange;
    Player.OnRecordPlayTimeUpdate += this.onRecordPlayTimeUpdate;

    // Runs the end handler by hand to zero the timer. PLAY was just hidden, so the prompts are not
    // restored, and the station name is then written over STATION_TXT.
    onPlaybackEnd(null);
    STATION_TXT.text = Player.CurrentStation.Name;
  }

  public void SELECT_ONLINE() 
  {
    // Without network reachability nothing changes and RADIO_OBJ2 stays as it is.
    if (Application.internetReachability != NetworkReachability.NotReachable) {
      if (GAME.LANGUAGE == "RUSSIAN") {
        STATION_TXT.text = "Нажмите кнопку PLAY";
        SONG_TXT.text = "Название песни";
      }
      else
      {
        SONG_TXT.text = "Song name";
        STATION_TXT.text = "Press PLAY";
      }

      TIMER_TXT.text = "0:00";
      // Swaps RADIO_OBJ2 for the online panel RADIO_OBJ3 and activates ONLINE_MANAGER, which
      // OPEN_RADIO later checks to reopen the online panel.
      RADIO_OBJ2.SetActive (false);
      RADIO_OBJ3.SetActive (true);
      ONLINE_MANAGER.SetActive (true);
      // The volume is the stored RADIO_VOLUME times 10 minus 0.35, so a stored 0.1 gives 0.65;
      // CHANGE_VOL applies the same formula.
      RADIO_SOURCE.GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat("RADIO_VOLUME")*10 - 0.35f;

      ONLINE_BUTTON_STOP.SetActive(false);
      ONLINE_BUTTON_PLAY.SetActive(true);
      ONLINE_BUTTON_NEXT.SetActive(false);
      ONLINE_BUTTON_PREV.SetActive(false);
    }
  }
  /// <summary>
  /// Replaces RADIO_OBJ2 with the local radio panel RADIO_OBJ.
  /// </summary>
  public void SELECT_LOCAL()
  {
      RADIO_OBJ2.SetActive (false);
      RADIO_OBJ.SetActive (true);
  }
  public void CHANGE_VOL()
  {
    RADIO_SOURCE.GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat("RADIO_VOLUME")*10 - 0.35f;
  }
  public void OPEN_RADIO()
  {
    AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
    // Reopens the panel that matches the current mode: the online panel if ONLINE_MANAGER is
    // active, the local panel if RADIO_MANAGER is active, otherwise RADIO_OBJ2.
    if(ONLINE_MANAGER.activeInHierarchy)
    {
      RADIO_OBJ3.SetActive (true);

      // When online playback is stopped, the handlers are attached again (once each, as in
      // PLAY_ONLINE), and the timer and prompts are reset.
      if (ONLINE_BUTTON_PLAY.activeInHierarchy) {
        Player.OnPlaybackEnd -= this.onPlaybackEnd;
        Player.OnBufferingProgressUpdate -= this.onBufferingProgressUpdate;
        Player.OnRecordChange -= this.onRecordChange;
        Player.OnRecordPlayTimeUpdate -= this.onRecordPlayTimeUpdate;
        Player.OnPlaybackEnd += this.onPlaybackEnd;
        Player.OnBufferingProgressUpdate += this.onBufferingProgressUpdate;
        Player.OnRecordChange += this.onRecordChange;
        Player.OnRecordPlayTimeUpdate += this.onRecordPlayTimeUpdate;

        onPlaybackEnd(null);
      }
    }
    else
    {
      if(RADIO_MANAGER.activeInHierarchy)
      {
        RADIO_OBJ.SetActive (true);
      }
      else
      {
        RADIO_OBJ2.SetActive (true);
      }      
    }
    // Both launcher buttons are hidden while a radio panel is open; CLOSE_RADIO shows them again.
    RADIO_BUTTON.SetActive (false);
    RACIA_BUTTON.SetActive (false);
  }
  public void CLOSE_RADIO()
  {
    AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
    RADIO_BUTTON.SetActive (true);
    
    // ONLINE_MANAGER is turned off only when online playback is stopped, so the next OPEN_RADIO
    // falls back to RADIO_MANAGER or RADIO_OBJ2. While playing it stays active and OPEN_RADIO
    // returns to the online panel.
    if(ONLINE_BUTTON_PLAY.activeInHierarchy)
    {
      ONLINE_MANAGER.SetActive (false);
      RADIO_OBJ3.SetActive (false);
    }
    RADIO_OBJ.SetActive (false);
    RADIO_OBJ2.SetActive (false);
    RADIO_OBJ3.SetActive (false);
    RACIA_BUTTON.SetActive (true);
  }
  public void PLAY_BUTTON()
  {  
    // RADIO_STATION is checked before it is reset below, so a radio stopped on station 5 shows the
    // level objects here. If the start branch then runs, UPDATE_INFO at station -1 hides them
    // again.
    if(RADIO_STATION == 5)
      {
        LEVEL_SONG.SetActive (true);
        LEVEL_SONG_BKG.SetActive (true);
      }
    RADIO__.mainTexture = RADIO_on;
	
    // Starting happens only when RADIO_MANAGER is inactive; the radio then always opens on station
    // -1 (98.5 FM, electro) with the music component enabled and STOP shown in place of PLAY.
    if (!RADIO_MANAGER.activeInHierarchy) 
      {
		
        RADIO_MANAGER.GetComponent<music> ().enabled = true;

        RADIO_STATION_SEL = 1;
        RADIO_STATION = -1;
        AudioSource.PlayClipAtPoint (NOISE, Camera.main.transform.position);
        RADIO_MANAGER.SetActive (true);
        PLAY_BUTTON_OBJ.SetActive (false);
        STOP_BUTTON_OBJ.SetActive (true);
        UPDATE_INFO ();

      }

  }
  /// <summary>
  /// Turns the local radio off from any station: off texture, blank display, RADIO_MANAGER
  /// deactivated and PLAY shown. MusicPlayer and the player window are shut only when on station 5,
  /// and RADIO_STATION itself is kept.
  /// </summary>
  public void STOP_BUTTON_B()
  {
      LEVEL_SONG.SetActive (false);
      LEVEL_SONG_BKG.SetActive (false);
      RADIO_STATION_SEL = 0;

      RADIO__.mainTexture = RADIO_oFF;

      if (RADIO_STATION == 5) 
      {
          PLAYER_WINDOW.SetActive(false);
          RADIO_MANAGER.gameObject.GetComponent<MusicPlayer> ().enabled = false;
      }
      SONG_NAME.GetComponent<Text>().text = "..........";
      SONG_FM.GetComponent<Text>().text = "000.0 FM";
      SONG_HENRE.GetComponent<Text>().text = string.Empty;
      SONG_IMAGE.GetComponent<Image>().sprite = CLEAR_IMG;
      AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
      RADIO_MANAGER.SetActive (false);
      PLAY_BUTTON_OBJ.SetActive (true);
      STOP_BUTTON_OBJ.SetActive (false);
  }
  /// <summary>
  /// Performs the same shutdown as STOP_BUTTON_B, but only when RADIO_STATION is 5; on any other
  /// station it does nothing.
  /// </summary>
  public void STOP_BUTTON()
  {
      if(RADIO_STATION == 5)
      {
          LEVEL_SONG.SetActive (false);
          LEVEL_SONG_BKG.SetActive (false);
          RADIO_STATION_SEL = 0;
          RADIO__.mainTexture = RADIO_oFF;
          PLAYER_WINDOW.SetActive(false);
          RADIO_MANAGER.gameObject.GetComponent<MusicPlayer> ().enabled = false;
          SONG_NAME.GetComponent<Text>().text = "..........";
          SONG_FM.GetComponent<Text>().text = "000.0 FM";
          SONG_HENRE.GetComponent<Text>().text = string.Empty;
          SONG_IMAGE.GetComponent<Image>().sprite = CLEAR_IMG;
          AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
          RADIO_MANAGER.SetActive (false);
          PLAY_BUTTON_OBJ.SetActive (true);
          STOP_BUTTON_OBJ.SetActive (false);

      }  
  }
  public void NEXT_BUTTON()
  {
      // Stepping happens only while RADIO_MANAGER is active, that is, while the local radio is on.
      SONG_NAME.GetComponent<Text>().text = "..........";
      // Also requires a non-empty object name, since a component's name is its GameObject's name;
      // the single & evaluates both sides.
      if(RADIO_MANAGER.activeInHierarchy & RADIO_MANAGER.GetComponent<music>().name != string.Empty)
      { 
          RADIO_MANAGER.GetComponent<music> ().enabled = true;

          AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);

          RADIO_STATION_SEL = 1;
          // Steps up, then skips 1 and wraps. From 0 the sum 1 becomes 2, and past 4 (or past 5
          // when MP3_FUNCTION is 1) it returns to -1. The cycle is therefore -1, 0, 2, 3, 4 and,
          // with MP3_FUNCTION 1, then 5.
          RADIO_STATION = RADIO_STATION + 1;
          PLAYER_WINDOW.SetActive(false);

          if(RADIO_STATION == 1)
          {
            RADIO_STATION = 2;
          }

          if (MP3_FUNCTION == 1) {
            if (RADIO_STATION > 5) {
              RADIO_STATION = -1;
            }
          } else {
            if (RADIO_STATION > 4) {
              RADIO_STATION = -1;
            }
          }

          // Station 5 turns the music component off and shows the player window, which every other
          // step hid just above.
          if(RADIO_STATION == 5) 
          {
            PLAY_PLEER = 1;
            PLAYER_WINDOW.SetActive(true);
            RADIO_MANAGER.GetComponent<music> ().enabled = false;
          }

          UPDATE_INFO ();

      }
  }

    public void PREV_BUTTON()
    {
      SONG_NAME.GetComponent<Text>().text = "..........";
      if(RADIO_MANAGER.activeInHierarchy & RADIO_MANAGER.GetComponent<music>().name != string.Empty)
      { 
          RADIO_MANAGER.GetComponent<music> ().enabled = true;
          AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);

          RADIO_STATION_SEL = 1;
          // Steps down with the same skip and wrap: from 2 the result 1 becomes 0, and below -1 it
          // wraps to 5 when MP3_FUNCTION is 1, else to 4.
          RADIO_STATION = RADIO_STATION - 1;
          PLAYER_WINDOW.SetActive(false);

          if(RADIO_STATION == 1)
          {
            RADIO_STATION = 0;
          }

          if (MP3_FUNCTION == 1) {
            if (RADIO_STATION < -1) {
              RADIO_STATION = 5;
            }
          } else {
            if (RADIO_STATION < -1) {
              RADIO_STATION = 4;
            }
          }


          if(RADIO_STATION == 5) 
          {
            PLAY_PLEER = 1;
            PLAYER_WINDOW.SetActive(true);
            RADIO_MANAGER.GetComponent<music> ().enabled = false;
          }

          UPDATE_INFO ();

      }
  }
  /// <summary>
  /// Writes the frequency, localized genre and cover sprite for RADIO_STATION, and stations -1 to 4
  /// also hide the level objects. A value outside -1..5 matches no block and leaves the display
  /// unchanged.
  /// </summary>
  public void UPDATE_INFO()
  {
      if(RADIO_STATION == -1) 
      {
          LEVEL_SONG.SetActive (false);
          LEVEL_SONG_BKG.SetActive (false);
          SONG_FM.GetComponent<Text>().text = "98.5 FM";
          if (GAME.LANGUAGE == "RUSSIAN") {
            SONG_HENRE.GetComponent<Text>().text = "Жанр: Электро";
          } else {
            SONG_HENRE.GetComponent<Text>().text = "Genre: Electro";
          }
          SONG_IMAGE.GetComponent<Image>().sprite = ELECTRO_IMG;
      }
      if(RADIO_STATION == 0) 
      {
          LEVEL_SONG.SetActive (false);
          LEVEL_SONG_BKG.SetActive (false);
          SONG_FM.GetComponent<Text>().text = "101.5 FM";
          if (GAME.LANGUAGE == "RUSSIAN") {
            SONG_HENRE.GetComponent<Text>().text = "Жанр: Рок";
          } else {
            SONG_HENRE.GetComponent<Text>().text = "Genre: Rock";
          }
          SONG_IMAGE.GetComponent<Image>().sprite = ROCK_IMG;
      }
      if(RADIO_STATION == 1) 
      {
          LEVEL_SONG.SetActive (false);
          LEVEL_SONG_BKG.SetActive (false);
          SONG_FM.GetComponent<Text>().text = "104.0 FM";
          if (GAME.LANGUAGE == "RUSSIAN") {
            SONG_HENRE.GetComponent<Text>().text = "Жанр: Рэп";
          } else {
            SONG_HENRE.GetComponent<Text>().text = "Genre: Rap";
          }
          SONG_IMAGE.GetComponent<Image>().sprite = RAP_IMG;
      }
      if(RADIO_STATION == 2) 
      {
          LEVEL_SONG.SetActive (false);
          LEVEL_SONG_BKG.SetActive (false);
          SONG_FM.GetComponent<Text>().text = "105.2 FM";
          if (GAME.LANGUAGE == "RUSSIAN") {
            SONG_HENRE.GetComponent<Text>().text = "Жанр: Поп";
          } else {
            SONG_HENRE.GetComponent<Text>().text = "Genre: Pop";
          }
          SONG_IMAGE.GetComponent<Image>().sprite = POP_IMG;
      }
      if(RADIO_STATION == 3) 
      {
          LEVEL_SONG.SetActive (false);
          LEVEL_SONG_BKG.SetActive (false);
          SONG_FM.GetComponent<Text>().text = "107.4 FM";
          if (GAME.LANGUAGE == "RUSSIAN") {
            SONG_HENRE.GetComponent<Text>().text = "Жанр: Инстр.";
          } else {
            SONG_HENRE.GetComponent<Text>().text = "Genre: Instr.";
          }
          SONG_IMAGE.GetComponent<Image>().sprite = SHANSON_IMG;
      }
      if(RADIO_STATION == 4) 
      {
          LEVEL_SONG.SetActive (false);
          LEVEL_SONG_BKG.SetActive (false);
          SONG_FM.GetComponent<Text>().text = "108.2 FM";
          if (GAME.LANGUAGE == "RUSSIAN") {
            SONG_HENRE.GetComponent<Text>().text = "Жанр: Разное";
          } else {
            SONG_HENRE.GetComponent<Text>().text = "Genre: Misc";
          }
          SONG_IMAGE.GetComponent<Image>().sprite = RUSSIA_IMG;
      }
      if(RADIO_STATION == 5) 
      {
          // Station 5 enables MusicPlayer and shows the level objects. When MusicPlayer.alert is
          // 1, the genre line reads 0/0 and the song line shows a not-found message; otherwise the
          // genre is cleared.
          RADIO_MANAGER.gameObject.GetComponent<MusicPlayer> ().enabled = true;
          LEVEL_SONG.SetActive (true);
          LEVEL_SONG_BKG.SetActive (true);

          if( MusicPlayer.alert == 1) {
            SONG_HENRE.GetComponent<Text>().text = "0/0";
            if (GAME.LANGUAGE == "RUSSIAN") {
              SONG_NAME.GetComponent<Text>().text = "Музыка в папке не найдена!";
            } else {
              SONG_NAME.GetComponent<Text>().text = "Music in folder not found!";
            }
          }
          if (GAME.LANGUAGE == "RUSSIAN") {
            SONG_FM.GetComponent<Text>().text = "Магнитола";
          } else {
            SONG_FM.GetComponent<Text>().text = "MP3 Player";
          }
          
          if (MusicPlayer.alert != 1) {
            SONG_HENRE.GetComponent<Text>().text = string.Empty;
          }
          SONG_IMAGE.GetComponent<Image>().sprite = MY_IMG;
      }

  }
  public void PLAY_CLICK()
  {
    AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
  }
}
