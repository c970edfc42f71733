/*
 * Gives each MonoBehaviour type T a lazily found, cached scene instance.
 */
using System;
using UnityEngine;

namespace Endless_Missiles.Scripts.Gameplay.ui.joystick
{
	public class SceneSingleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		protected static T instance;

		public static T Instance
		{
			get
			{
				// Unity's null check also matches a destroyed object, prompting a fresh search;
				// finding none logs an error and returns null.
				if (SceneSingleton<T>.instance == null)
				{
					SceneSingleton<T>.instance = (T)UnityEngine.Object.FindObjectOfType(typeof(T));
					if (SceneSingleton<T>.instance == null)
					{
						UnityEngine.Debug.LogError("An instance of " + typeof(T) + " is needed in the scene, but there is none.");
					}
				}
				return SceneSingleton<T>.instance;
			}
		}
	}
}
