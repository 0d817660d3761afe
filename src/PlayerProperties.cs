using System;
using UnityEngine;

[Serializable]
public class PlayerProperties : MonoBehaviour
{
    public PlayerRotation SPlayerRotation; // The PlayerRotation script of the player.
    public GameObject GunMachine;
    public GameObject RL;
    public GameObject AKGun;
    public int playerAmmos; // How much ammo the player has.
    public int playerArmorPower; // The amount of armor the player has.
    public int playerGernadesHave; // How many gernades the player has left.
    public float playerHealth; // The player's current health.
    
    public void Update()
    {
        // Drain is per frame, not per second, so the loss rate depends on frame rate; health is
        // never clamped and can go below zero.
        if(OrbController.isFire)
            playerHealth-=0.05f;
    }    
    public void Start()
    { 
        playerAmmos = 30;
        playerArmorPower = 0;
        playerGernadesHave = 0;
        // Start and resetPlayerProperties set the same values, so changing one set means changing
        // the other.
        playerHealth = 1000;
    }
    public void resetPlayerProperties()
    { 
        playerAmmos = 30;
        playerArmorPower = 0;
        playerGernadesHave = 0;
        playerHealth = 1000;
    }    
    
    public void savePlayerProperties() 
    { 
        // Only logs; no values are stored.
        print("savePlayerProperties");
    }
    
    public void Main() {}
}
