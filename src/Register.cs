/*
 * Runs a registration screen that checks the typed key every frame and loads the puppet scene when
 * done. If a stored key passes the agent's check, Awake sets the static isRegistered flag and
 * skips straight to the scene. DidClickButton stores a passing key and then always moves on, so
 * the same button also continues with the demo.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Register : MonoBehaviour {

    public static bool isRegistered;

    public RegistrationAgent registrationAgent;

    public Text titleField;
    public Text bodyField;
    public Text inputField;
    public Text buttonLabel;

    void Awake() {
        titleField.text = "Welcome to " + registrationAgent.PuppetName() + ".";
        // With no stored key, the screen stays up.
        if (!PlayerPrefs.HasKey("registrationKey")) { return; }
        String registrationKey = PlayerPrefs.GetString("registrationKey");
        if (registrationAgent.CheckRegistrationKey(registrationKey)) {
            isRegistered = true;
            MoveOn();
        }
    }

    void Update() {
        // The key is rechecked every frame, so the message and the button label follow the typing.
        if (registrationAgent.CheckRegistrationKey(inputField.text)) {
            bodyField.text = "You have successfully entered the serial number for this digital puppet, unlocking the full paid version.  Thank you for registering!\n\nFrom now on, this copy of the puppet will no longer show this message.";
            buttonLabel.text = "OK";
        }
        else {
            bodyField.text = "This is the demo version of this digital puppet. It is fully functional except for a watermark that appears over the puppet.\n\nYou can continue with the demo version or enter your serial number below to unlock the paid version without the watermark.";
            buttonLabel.text = "DEMO";
        }
    }

    public void DidClickButton() {
        if (registrationAgent.CheckRegistrationKey(inputField.text)) {
            PlayerPrefs.SetString("registrationKey", inputField.text);
            Register.isRegistered = true;
            // Writes the key to disk right away rather than waiting for PlayerPrefs to save on its
            // own.
            PlayerPrefs.Save();
        }
        MoveOn();
    }

    public void MoveOn() {
        SceneManager.LoadScene(registrationAgent.PuppetSceneName());
    }
}
