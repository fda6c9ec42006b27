/*
 * Writes and reads PlayerSave JSON in files named Saved_Game plus the slot number, under the
 * persistent data path.
 */
using System.IO;
using UnityEngine;

public static class SaveSystem
{
    public static void SavePlayer(int where)
   {
       string path = Application.persistentDataPath + "/Saved_Game" + where + ".sav";
       PlayerSave data = new PlayerSave();

       // Replaces any existing file for that slot.
       File.WriteAllText(path, JsonUtility.ToJson(data));
   }

   public static PlayerSave LoadPlayer(int where)
   {
       string path = Application.persistentDataPath + "/Saved_Game"  + where + ".sav";
       if(File.Exists(path))
       {
           PlayerSave data = JsonUtility.FromJson<PlayerSave>(File.ReadAllText(path));

           return data;
       } 
       else 
       {
           // When the file is missing, a null is returned, so callers must check before using the
           // data.
           Debug.LogError("Couldn't find save");
           return null;
       }
   }
}
