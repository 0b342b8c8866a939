/*
 * Holds three integer thresholds filled by Unity serialization and exposed only through read-only
 * getters; unset ones read zero.
 */
using UnityEngine;
using System;

[System.Serializable]
public class RatePopupValues 
{

  [SerializeField]
  private int afterSession;
  [SerializeField]
  private int minScore;
	[SerializeField]
	private int minGameTime;

  public int AfterSession { get { return this.afterSession; } }
  public int MinScore { get { return this.minScore; } }
  public int MinGameTime { get { return this.minGameTime; } }

}
