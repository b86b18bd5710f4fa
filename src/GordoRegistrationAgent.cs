/*
 * Supplies the Gordo puppet's name and scene, and makes and checks keys in one format: "GOR-",
 * seven characters, a dash and a four-digit checksum. Both methods compute the checksum the same
 * way. Each of the seven characters' codes is weighted by its position from 1 to 7, and the sum is
 * reduced modulo 10000.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GordoRegistrationAgent : RegistrationAgent {
    public override string PuppetName() {
        return "Gordo";
    }

    public override string PuppetSceneName() {
        return "Gordo";
    }

    public override string MakeKey() {
        String result = "GOR-";

        int testSum = 0;

        string baseChars = "QWERTYUPASDFGHJKLZXCVBNM23456789";

        for (int i = 1; i <= 7; ++i) {
            // Picks one of the 32 allowed characters at random.
            int randomizer = (int)Mathf.Floor(UnityEngine.Random.value * baseChars.Length);
            char randomChar = baseChars[randomizer];
            int asciiValue = System.Convert.ToInt32(randomChar);
            testSum += asciiValue * i * 673;
            result += randomChar.ToString();
        }
        testSum %= 10000;
        result += "-";
        // Pads the checksum to four digits, so 42 becomes "0042".
        if (testSum < 1000) {
            result += "0";
        }
        if (testSum < 100) {
            result += "0";
        }
        if (testSum < 10) {
            result += "0";
        }
        result = result + testSum;
        return result;
    }

    public override bool CheckRegistrationKey(string key) {
        // Padding with spaces keeps the Substring and index reads from throwing on short input. A
        // short key then fails the dash check or the number parse.
        key += "                ";
        // The prefix check ignores case, but the seven body characters are compared by their exact
        // codes.
        if (key.Substring(0, 4).ToLower().Equals("gor-") == false) {
            return false;
        }
        if (key[11] != "-"[0]) {
            return false;
        }

        int testSum = 0;
        for (int i = 4; i <= 10; ++i) {
            int keyPlace = Convert.ToInt32(key[i]);
            testSum += keyPlace * (i - 3) * 673;
        }
        testSum %= 10000;

        String keyKey = key.Substring(12, 4);

        int keyNum;
        // If the last four characters do not parse as a number, the key is rejected.
        try {
            keyNum = Int32.Parse(keyKey);
        } catch (Exception) {
            return false;
        }

        if (keyNum != testSum) {
            return false;
        }
        return true;
    }
}
