/*
 * Tag string constants shared by the scripts' FindGameObjectWithTag calls; each must match a tag
 * defined in the Unity project.
 */
using UnityEngine;

public class Tags : MonoBehaviour
{
    public const string player = "Player";
	public const string gameController = "GameController";
	public const string animal = "Animal";
	public const string escapePoint = "Escape";
    public const string lvlBtns = "LevelBtns";
	public const string lvlFldMnu = "HuntFMnu";
	public const string lvlCmpltdMnu = "HuntCMnu";
	public const string pauseMnu = "PauseMnu";
	public const string gameUI = "GameUI";
}
