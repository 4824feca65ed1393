/*
 * A single shared center, made on first use by DefaultCenter, keeps a list of registered
 * components for each message name, and posting a name calls the method of that name on each of
 * them with a Notification of sender and name.
 */
using UnityEngine;
using System.Collections.Generic;

public class NotificationCenter {

	static NotificationCenter defaultCenter;
	Dictionary<string, List<Component>> observadores = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter () {
		if (defaultCenter == null) {
			defaultCenter = new NotificationCenter ();
		}
		return defaultCenter;
	}

	public void AddObserver (Component observer, string name) {
		if (!observadores.ContainsKey (name)) {
			observadores [name] = new List<Component> ();
		}
		observadores [name].Add (observer);
	}

	/// <summary>
	/// Calls the method named name, as SendMessage does, on each observer still alive.
	/// </summary>
	public void PostNotification (Component sender, string name) {
		if (!observadores.ContainsKey (name)) {
			return;
		}
		// Destroyed observers test false, so they are dropped before any call is made.
		observadores [name].RemoveAll (observer => !observer);
		foreach (Component observer in observadores [name].ToArray ()) {
			observer.SendMessage (name, new Notification (sender, name));
		}
	}
}
