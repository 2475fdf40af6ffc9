using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: the engine starts this first, and its Awake runs every registration (each T42
/// subclass) once, before the scene's objects start.
/// </summary>
public class GameStart : MonoBehaviour
{
	void Awake()
	{
		foreach (var type in typeof(T42).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(T42)) && !t.IsAbstract))
		{
			((T42)Activator.CreateInstance(type)).Registrate();
		}
	}
}
