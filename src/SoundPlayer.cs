/*
 * Picks and plays WAV tones through one shared System.Media.SoundPlayer. InitSound should run
 * first: it builds the sounds folder from the registry install path and resolves the ringing and
 * hold files, replacing a missing ringing file with the bundled default and saving that choice.
 * PlaySound maps a Sound value to a file, falling back to bundled defaults when the chosen ringing
 * or hold file no longer exists, then loops it through SamplePlay. Each new sound stops and
 * disposes the previous player before a new one is created.
 */
using System;
using System.IO;
using System.Media;

namespace _050Plus
{
  public static class SoundPlayer
  {
    /// <summary>
    /// The currently playing player, or null when silent; SamplePlay replaces it and StopSound
    /// disposes and clears it.
    /// </summary>
    static System.Media.SoundPlayer player = null;
    /// <summary>
    /// Folder with a trailing backslash that every bundled file name is appended to; if InitSound
    /// cannot derive it, it stays empty and those paths become bare relative names.
    /// </summary>
    static string static_wavePath = "";
    public static String ringing_waveFile = "";
    public static String hold_waveFile = "";
    /// <summary>
    /// Values 0, 1 and 2 select one of the three bundled hold tunes; any other value leaves
    /// hold_waveFile unchanged.
    /// </summary>
    public static int hold_waveIndex = 0;

    /// <summary>
    /// Guards the stop-and-dispose sequence in StopSound.
    /// </summary>
    private static object playerLock = new object();

    public enum Sound
    {
      RBT,
      BT,
      SDT,
      RINGING,
      CALLING,
      HOLD,
    }

    public static void InitSound()
    {
      try
      {
        String fileNm = SettingsRegistry.getInstallPath();
        // A path shorter than two characters cannot contain both wrapping characters, so it is
        // only logged and the folder keeps its previous value.
        if (fileNm.Length >= 2)
        {
          // The install path is taken to be wrapped in one leading and one trailing character
          // (e.g. quotes), which are stripped before the exe name is swapped for the sounds
          // folder.
          string wav = fileNm.Remove(0, 1);
          // For a quoted install path "C:\App\app.exe", this gives C:\App\sounds\.
          static_wavePath = Path.GetDirectoryName(wav.Remove(wav.Length - 1, 1)) + "\\sounds\\";
        }
        else
        {
          Log.Error("InitSound getInstallPath Error");
        }
      }
      catch (Exception ex)
      {
        Log.AplExLog("InitSound",ex);
      }

      // Runs even when the folder lookup threw, so the defaults below may be bare file names.
      ringing_waveFile = SettingsRegistry.getFileRinging();
      hold_waveIndex = SettingsRegistry.getFileHold();
      // An empty or vanished ringing file is swapped for the bundled default and written back to
      // the registry, so later starts use it too.
      if (0 == ringing_waveFile.Length || !File.Exists(ringing_waveFile))
      {
        ringing_waveFile = static_wavePath + "rt_16000_1ch.wav";
        SettingsRegistry.setFileRinging(ringing_waveFile);
      }

      if (0 == hold_waveIndex)
      {
        hold_waveFile = static_wavePath + "hold_Menuett.wav";
      }
      else if (1 == hold_waveIndex)
      {
        hold_waveFile = static_wavePath + "hold_Prelude.wav";
      }
      else if (2 == hold_waveIndex)
      {
        hold_waveFile = static_wavePath + "hold_Mary.wav";
      }
    }
    
    /// <summary>
    /// Accepts the file only if it exists, returning -1 otherwise and 0 on success; the choice is
    /// not written to the registry here.
    /// </summary>
    public static int SetRingingFile(String WaveFile)
    {
      if (0 == WaveFile.Length || !File.Exists(WaveFile))
      {
        Log.Error("着信音に指定されたファイルが存在しません");
        return -1;
      }
      ringing_waveFile = WaveFile;
      return 0;
    }

    /// <summary>
    /// Always returns 0. The index is stored even when it is outside 0 to 2, and in that case the
    /// previous hold file stays selected.
    /// </summary>
    public static int SetHoldFile(int WaveIndex)
    {
      hold_waveIndex = WaveIndex;
      if (0 == hold_waveIndex)
      {
        hold_waveFile = static_wavePath + "hold_Menuett.wav";
      }
      else if (1 == hold_waveIndex)
      {
        hold_waveFile = static_wavePath + "hold_Prelude.wav";
      }
      else if (2 == hold_waveIndex)
      {
        hold_waveFile = static_wavePath + "hold_Mary.wav";
      }
      return 0;
    }

    public static String GetRingingFile()
    {
      return ringing_waveFile;
    }
    
    public static String GetHoldFile()
    {
      return hold_waveFile;
    }
    
    /// <summary>
    /// These getters give full paths only after InitSound has set the folder.
    /// </summary>
    public static string getBTFile()
    {
      return static_wavePath + "bt_16000_1ch.wav";
    }
    public static string getSDTFile()
    {
      return static_wavePath + "sdt_16000_1ch.wav";
    }

    public static string getRBTFile()
    {
      return static_wavePath + "rbt_16000_1ch.wav";
    }

    public static string getCallFile()
    {
      return static_wavePath + "calling.wav";
    }

    //サウンドを再生
    public static int PlaySound(Sound nSound)
    {
      //いったん何か鳴らしてたら止める
      if(player != null)
      {
        StopSound();
      }
      String wavFile;
      switch (nSound)
      {
        case Sound.RBT:
          wavFile = static_wavePath + "rbt_16000_1ch.wav";
          break;
        case Sound.BT:
          wavFile = static_wavePath + "bt_16000_1ch.wav";
          break;
        case Sound.SDT:
          wavFile = static_wavePath + "sdt_16000_1ch.wav";
          break;
        case Sound.CALLING:
          wavFile = static_wavePath + "calling.wav";
          break;
        case Sound.RINGING:
          // With the ringtone turned off, nothing plays and 0 is returned, although any earlier
          // sound has already been stopped.
          if (false == MainForm.bRingtone)
          {
            Log.Trace("Ringtone OFF");
            return 0;
          }
          if (File.Exists(ringing_waveFile))
          {
            wavFile = ringing_waveFile;
          }
          else
          {
            wavFile = static_wavePath + "rt_16000_1ch.wav";
            SettingsRegistry.setFileRinging(wavFile);
          }
          break;
        case Sound.HOLD:
          // A missing hold file falls back to the first bundled tune, and index 0 is stored in the
          // registry.
          if(File.Exists(hold_waveFile))
          {
            wavFile = hold_waveFile;
          }
          else
          {
            wavFile = static_wavePath + "hold_Menuett.wav";
            SettingsRegistry.setFileHold(0);
          }
          break;
        default:
          Log.Error("PlaySound Unknown Parameter");
          return -1;
      }
      Log.Trace("PlaySound:" + wavFile);
      // Every sound is started looping, so it keeps playing until StopSound or the next PlaySound.
      int result = SamplePlay(wavFile,true);
      // For the ringtone only, a load failure (-2) or broken file (-3) gets one retry with the
      // bundled default, which is also saved; other sounds return the error code unchanged.
      if(-2==result || -3==result)
      {
        Log.Error("PlaySound:" + wavFile + " ret = " + result.ToString());
        if (Sound.RINGING == nSound)
        {
          wavFile = static_wavePath + "rt_16000_1ch.wav";
          SettingsRegistry.setFileRinging(wavFile);
          result = SamplePlay(wavFile, true);
        }
      }
      return result;
    }

    /// <summary>
    /// Creates a new player for the file, looping when flg is true. Exceptions become codes: -3 for
    /// InvalidOperationException, -2 for every other caught exception, and 0 on success.
    /// </summary>
    public static int SamplePlay(string waveFile,bool flg)
    {
      StopSound();
      try
      {
        player = new System.Media.SoundPlayer(waveFile);
        if (flg)
        {
          player.PlayLooping();
        }
        else
        {
          player.Play();
        }
      }
      catch (System.IO.FileNotFoundException ex)
      {
        Log.AplExLog("ファイルが見つかりませんでした。", ex);
        return -2;
      }
      catch (System.ArgumentException ex)
      {
        Log.AplExLog("ファイルが見つかりませんでした。", ex);
        return -2;
      }
      catch (System.IO.IOException ex)
      {
        Log.AplExLog("ファイルがロックされている可能性があります。", ex);
        return -2;
      }
      catch (System.UnauthorizedAccessException ex)
      {
        Log.AplExLog("必要なアクセス許可がありません。", ex);
        return -2;
      }
      catch (System.InvalidOperationException ex)
      {
        Log.AplExLog("wavが破損しています", ex);
        return -3;
      }
      catch (Exception ex)
      {
        Log.AplExLog("予期せぬエラー", ex);
        return -2;
      }
      return 0;
    }

    // サウンド再生停止
    public static void StopSound()
    {
      try
      {
        // Makes the check, stop, dispose and clear run as one step, so two concurrent stops cannot
        // dispose the same player.
        lock (playerLock)
        {
          if (player != null)
          {
            Log.Trace("StopSound:s");
            player.Stop();
            player.Dispose();
            // Clearing the field turns repeated calls into no-ops.
            player = null;
          }
        }
      }
      catch (System.IO.FileNotFoundException ex)
      {
        Log.AplExLog("ファイルが見つかりませんでした。", ex);
      }
      catch (System.IO.IOException ex)
      {
        Log.AplExLog("ファイルがロックされている可能性があります。", ex);
      }
      catch (System.UnauthorizedAccessException ex)
      {
        Log.AplExLog("必要なアクセス許可がありません。", ex);
      }
      catch (System.InvalidOperationException ex)
      {
        Log.AplExLog("wavが破損しています", ex);
      }
    }
  }
}
