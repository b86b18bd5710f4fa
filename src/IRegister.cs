/*
 * Contract for checking a registration key and for making one.
 */
using UnityEngine;

public interface IRegister {
	bool CheckRegistrationKey (string key);
	
	string MakeKey ();
}
