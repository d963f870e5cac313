/*
 * Exposes one effect row as typed properties, read through GetValue and Convert.ChangeType on
 * every access. Two fields hold keys into other tables. cameraShakeConfigVal and soundConfigVal
 * look those keys up in the CameraShakeConfig and EffectSoundConfig tables of the GameDB given to
 * the constructor, and return null when the key is null.
 */
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex {
  public class Effect : RowBase {
    private GameDB m_gameDB;

    public Effect(string key, GameDB gameDB) : base(key) {
      m_gameDB = gameDB;
    }

    public string cameraShakeConfigKeyVal {
      get { return (string)System.Convert.ChangeType(GetValue(EffectSchema.FieldcameraShakeConfig), typeof(string)); }
    }

    public CameraShakeConfig cameraShakeConfigVal {
      // Reads the key getter twice, so GetValue and the conversion run twice per access.
      get { return cameraShakeConfigKeyVal != null ? m_gameDB.CameraShakeConfigTable.GetByKey(cameraShakeConfigKeyVal) : null; }
    }

    public float delayVal {
      // A null stored value throws InvalidCastException here, since Convert.ChangeType cannot turn
      // null into a float.
      get { return (float)System.Convert.ChangeType(GetValue(EffectSchema.Fielddelay), typeof(float)); }
    }

    public bool isWinConditionEffectVal {
      get { return (bool)System.Convert.ChangeType(GetValue(EffectSchema.FieldisWinConditionEffect), typeof(bool)); }
    }

    public bool loopVal {
      get { return (bool)System.Convert.ChangeType(GetValue(EffectSchema.Fieldloop), typeof(bool)); }
    }

    public string resourcePathVal {
      get { return (string)System.Convert.ChangeType(GetValue(EffectSchema.FieldresourcePath), typeof(string)); }
    }

    public string soundConfigKeyVal {
      get { return (string)System.Convert.ChangeType(GetValue(EffectSchema.FieldsoundConfig), typeof(string)); }
    }

    public EffectSoundConfig soundConfigVal {
      get { return soundConfigKeyVal != null ? m_gameDB.EffectSoundConfigTable.GetByKey(soundConfigKeyVal) : null; }
    }

    public float timeVal {
      get { return (float)System.Convert.ChangeType(GetValue(EffectSchema.Fieldtime), typeof(float)); }
    }

    public bool unparentedVal {
      get { return (bool)System.Convert.ChangeType(GetValue(EffectSchema.Fieldunparented), typeof(bool)); }
    }
  }
}
