/*
 * Serializable struct bundling a level's job text, level and camera objects, numbers and sprite,
 * so Unity can serialize it as a field.
 */
using UnityEngine;

[System.Serializable]
public struct VehicleDescription {

    public string JobDesription;
    public GameObject CurrentLevel;
    public int VehicleNumber;
    public GameObject AnimCamera;
	public GameObject EtcCam;
    public int LevelNumb;
	public int LockLevel;
    public Sprite LevelImages;

}
