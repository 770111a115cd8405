// The example host plays the Unity player's part: it loads the scene, calls Start, then delivers each
// line of its input, "object path,method[,value]", to that object with SendMessage.
using System;
using UnityEngine;

Scene.Load();
Scene.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] message = line.Split(',', 3);
	GameObject target = message.Length < 2 ? null : GameObject.Find(message[0]);
	if (target == null)
		Debug.Log("No such object or message: " + line);
	else
		target.SendMessage(message[1], message.Length > 2 ? message[2] : null);
}
