/*
 * Lets each puppet supply its own name, scene and key rules to the shared registration screen.
 */
using System;
using UnityEngine;

public abstract class RegistrationAgent : MonoBehaviour {
    public abstract String PuppetName();
    public abstract String PuppetSceneName();
    public abstract bool CheckRegistrationKey(string key);
    public abstract string MakeKey();
}
