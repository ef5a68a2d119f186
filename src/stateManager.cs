/*
 * Seeds PlayerPrefs with a default level-state string on first run, when none is stored.
 */
using System;
using UnityEngine;

[Serializable]
public class stateManager : MonoBehaviour
{
  public GameObject[] __levels;
  public stateManager()
  {
  }

  public virtual void Awake()
  {
    if (string.IsNullOrEmpty(PlayerPrefs.GetString("levelState")))
      setupLevels();
  }

  public virtual void setupLevels()
  {
    string levelState = null;
    int numOfStars = 1;
    for (int counter = 0; counter < __levels.Length; counter++)
      levelState = levelState + __levels[counter].name + "%" + numOfStars + "%";
    PlayerPrefs.SetString("levelState", levelState);
  }
}
