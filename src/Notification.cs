/*
 * Carries the sending component and the message name to each observer that a post reaches.
 */
using UnityEngine;

public class Notification {

	public Component sender;
	public string name;

	public Notification (Component sender, string name) {
		this.sender = sender;
		this.name = name;
	}
}
