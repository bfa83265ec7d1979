using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 3D league cup; SetCup shows the model of one league, counting from league 0.
/// </summary>
public class Cup3D : MonoBehaviour
{
    [SerializeField]
    private List<GameObject> _cups = new List<GameObject>();

    public void SetCup(int league)
    {
        // A league past the last model shows the highest cup.
        int index = Mathf.Clamp(league, 0, _cups.Count - 1);
        for (int i = 0; i < _cups.Count; i++)
        {
            _cups[i].SetActive(i == index);
        }
    }
}
