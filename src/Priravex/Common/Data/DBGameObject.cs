/*
 * Base MonoBehaviour that holds one data record of type T. It has a one-time Init hook, typed
 * Populate overloads for subclasses, a Clean that deletes its children, and JSON conversion of
 * Data through JsonUtility.
 */
using TelleFen;
using UnityEngine;

namespace Priravex.Common.Data
{
	public class DBGameObject<T> : MonoBehaviour, ISerializableObject<T>, IEditorGO where T : DBData
	{
		#region Properties

		public string Id;
		public T Data;

		public bool IsInitialized { get; protected set; }

		#endregion

		#region Methods

		#region IIMonoBehaviour implementation

		/// <summary>
		/// Runs InitActions on the first call only, or again when forceInit is true.
		/// </summary>
		public virtual void Init(bool forceInit = false)
		{
			if (!IsInitialized || forceInit)
			{
				IsInitialized = true;
				InitActions(forceInit);
			}
		}

		#endregion

		public virtual void Populate()
		{
		}

		public void Populate<K>(K data) where K : DBData
		{
			// The type must match exactly: with T as DBDataResource, passing a DBDataThumbnail
			// logs the warning instead of populating.
			if (typeof(K).Equals(typeof(T)))
			{
				Populate(data as T);
			}
			else
			{
				Debug.LogWarning("[" + this.GetType().Name + "] Incorrect type to populate");
			}
		}

		public virtual void Populate(T data)
		{
		}

		public virtual void Clean()
		{
			if (transform.childCount > 0)
			{
				// The count is read once before the loop, and DestroyImmediate removes each child
				// at once, so index 0 is always the next child.
				for (int i = 0, count = transform.childCount; i < count; i++)
				{
					DestroyImmediate(transform.GetChild(0).gameObject);
				}
			}
		}

		public virtual string Serialize()
		{
			return JsonUtility.ToJson(Data);
		}

		public virtual T Deserialize(string serializedData)
		{
			// Null or empty input leaves Data as it was and returns it.
			if (!string.IsNullOrEmpty(serializedData))
			{
				Data = JsonUtility.FromJson<T>(serializedData);
			}
			return Data;
		}

		protected virtual void InitActions(bool forceInit)
		{
		}

		#endregion
	}
}
