/*
 * Exposes one sound config row. startTriggerVal and finishTriggerVal read the stored trigger
 * strings through Convert.ChangeType on each access, which returns null for a null stored value.
 */
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex {
  public class EffectSoundConfig : RowBase {
    private GameDB m_gameDB;

    public EffectSoundConfig(string key, GameDB gameDB) : base(key) {
      m_gameDB = gameDB;
    }

    public string finishTriggerVal {
      get { return (string)System.Convert.ChangeType(GetValue(EffectSoundConfigSchema.FieldfinishTrigger), typeof(string)); }
    }

    public string startTriggerVal {
      get { return (string)System.Convert.ChangeType(GetValue(EffectSoundConfigSchema.FieldstartTrigger), typeof(string)); }
    }
  }
}
