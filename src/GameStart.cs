using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: the engine starts this first, and its Awake runs every registration (each Registrator
/// subclass) once, before the scene's objects start.
/// </summary>
public class GameStart : MonoBehaviour
{
	void Awake()
	{
		foreach (var type in typeof(Registrator).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Registrator)) && !t.IsAbstract))
		{
			((Registrator)Activator.CreateInstance(type)).Registrate();
		}
	}
}
