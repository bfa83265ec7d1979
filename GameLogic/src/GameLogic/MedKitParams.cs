/*
 * Maps a medkit level to its coefficient; level 1 reads the first entry, and levels past the list
 * reuse the last entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
  public class MedKitParams
  {
    public List<MedKitParam> Medkit;

    public float GetCoef(int level)
    {
      return Medkit[Mathf.Min(level - 1, Medkit.Count - 1)].MedkitCoef;
    }
  }
  [Serializable]
  public class MedKitParam
  {
    public int Level;
    public float MedkitCoef;
  }
}
