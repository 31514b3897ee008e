/*
 * Loads model prefabs by name from the Resources Models folder and returns defaultObject when no
 * prefab is found; Instance points at the last one awakened.
 */
using UnityEngine;

public class ObjectManager : MonoBehaviour
{

		public static ObjectManager Instance { get; private set; }

		public GameObject defaultObject;

		public const string MODELSPATH = "Models";

		private void Awake ()
		{
				Instance = this;
		}

		public GameObject GetModel (string name)
		{
				GameObject ob = Resources.Load (MODELSPATH + "/" + name) as GameObject;
				if (ob == null) {
						ob = defaultObject;
				}
				return ob;
		}
}
