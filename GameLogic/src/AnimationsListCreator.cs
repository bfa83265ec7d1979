/*
 * Asset that stores per-animation tables and offers list edits driven by each entry's Selected
 * flag. Copy, Paste and Swap find their targets through FindFirstSelected, which also clears the
 * flag it finds, so successive calls step through the selected entries in list order. Each entry
 * added to the list or clipboard, and each paste, goes through the copy constructor, so entry
 * objects are not shared between the list and the clipboard.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Create Animations List")]
public class AnimationsListCreator : ScriptableObject
{
	[SerializeField] public int EditorViewMode = 0;
	[SerializeField] private List<AnimationListData> _animationsList = new List<AnimationListData>();
	/// <summary>
	/// Not serialized by Unity, so the clipboard lasts only while this instance stays loaded.
	/// </summary>
	private AnimationListData _clipboard;
	
	[System.Serializable]
	public class AnimatorParametr
	{
		public string Name;
		public float min;
		public float max;
	}

	[System.Serializable]
	public class AnimationListData
	{
		public string AnimationName;

		public PostProcessor3d.UnitMovingState StartState;
		public PostProcessor3d.UnitMovingState EndState;
		public AvatarTarget AvatarTarget;
		public PostProcessor3d.AngleTarget AngleTarget;
		public PostProcessor3d.BlendTreeType BlendTreeType;

		public float TimeToEventNormalized;
		public float StartBallAnimationNormalizedTime = 0.0f;
		public float StopBallAnimationNormalizedTime;
		
		public AnimatorParametr Parametr1;
		public AnimatorParametr Parametr2;

		public int TableSize = 0;
		public float[] Duration;
		public float[] FixAngleTable;
		public float[] EndAngleTable;
		public Vector3[] EventCoordsTable;
		public Vector3[] StartBallCoordsTable;
		public Vector3[] EndBallCoordsTable;

		public bool Selected = false;
		public bool VelocityDepended = false;
		public bool MultiplierDepended = false;
		public PostProcessor3d.LoopAnimation EndAnimation;
		
		
		public AnimationListData() { }

		/// <summary>
		/// Duplicates the six arrays, so each of them must be non-null in data. Parametr1 and
		/// Parametr2 are class references and stay shared with the source. Selected is always
		/// reset, so a copy never arrives selected.
		/// </summary>
		public AnimationListData(AnimationListData data)
		{
			AnimationName = data.AnimationName;
			StartState = data.StartState;
			EndState = data.EndState;
			AvatarTarget = data.AvatarTarget;
			AngleTarget = data.AngleTarget;
			BlendTreeType = data.BlendTreeType;

			TimeToEventNormalized = data.TimeToEventNormalized;
			StartBallAnimationNormalizedTime = data.StartBallAnimationNormalizedTime;
			StopBallAnimationNormalizedTime = data.StopBallAnimationNormalizedTime;

			Parametr1 = data.Parametr1;
			Parametr2 = data.Parametr2;

			TableSize = data.TableSize;
			Duration = new float[data.Duration.Length];
			data.Duration.CopyTo(Duration, 0);
			FixAngleTable = new float[data.FixAngleTable.Length];
			data.FixAngleTable.CopyTo(FixAngleTable, 0);
			EndAngleTable = new float[data.EndAngleTable.Length];
			data.EndAngleTable.CopyTo(EndAngleTable, 0);
			EventCoordsTable = new Vector3[data.EventCoordsTable.Length];
			data.EventCoordsTable.CopyTo(EventCoordsTable, 0);
			StartBallCoordsTable = new Vector3[data.StartBallCoordsTable.Length];
			data.StartBallCoordsTable.CopyTo(StartBallCoordsTable, 0);
			EndBallCoordsTable = new Vector3[data.EndBallCoordsTable.Length];
			data.EndBallCoordsTable.CopyTo(EndBallCoordsTable, 0);

			VelocityDepended = data.VelocityDepended;
			MultiplierDepended = data.MultiplierDepended;

			EndAnimation = data.EndAnimation;

			Selected = false;
		}
	}
	
	private AnimationListData Clipboard
	{
		get
		{
			if(_clipboard == null)
			{
				_clipboard = new AnimationListData();
			}

			return _clipboard;
		}
	}

	public void AddData(AnimationListData data)
	{
		// Stores a copy, so later changes to data do not reach the list.
		_animationsList.Add(new AnimationListData(data));
	}
	
	public void ClearList()
	{
		_animationsList.Clear();
	}

	public void Copy()
	{
		var index = FindFirstSelected();
		if (index < 0)
		{
			return;
		}
		
		_clipboard = new AnimationListData(_animationsList[index]);
	}
	
	public void Paste()
	{
		var index = FindFirstSelected();
		if (index < 0)
		{
			return;
		}
		
		_animationsList[index] = new AnimationListData(Clipboard);
	}

	public void Swap()
	{
		var index = FindFirstSelected();
		if (index < 0)
		{
			return;
		}

		// The first call cleared the first selected entry's flag, so this call finds the next one:
		// with entries 2 and 5 selected, index is 2 and index2 is 5. With only one entry selected
		// this returns -1 and nothing moves, though that entry is already unselected.
		var index2 = FindFirstSelected();
		if (index2 < 0)
		{
			return;
		}

		var item = new AnimationListData(_animationsList[index]);
		
		_animationsList[index] = new AnimationListData(_animationsList[index2]);
		_animationsList[index2] = new AnimationListData(item);
	}

	public void PasteNew()
	{
		AddData(new AnimationListData(Clipboard));

		Unselect();
	}

	public void DeleteSelected()
	{
		// Walks backwards so that RemoveAt does not shift entries not yet visited.
		for (int i = _animationsList.Count - 1; i >= 0; i--)
		{
			if (_animationsList[i].Selected)
			{
				_animationsList.RemoveAt(i);
			}
		}
	}

	public void Unselect()
	{
		foreach (var item in _animationsList)
		{
			item.Selected = false;
		}
	}

	public List<AnimationListData> GetList()
	{
		// Returns the live list, so changes made through it alter the asset directly.
		return _animationsList;
	}
	
	public AnimationListData GetData(string name)
	{
		// Returns the first entry with that name, or null when none match.
		return _animationsList.Find(d => d.AnimationName.Equals(name));
	}

	public int FindFirstSelected()
	{
		var count = _animationsList.Count;
		for (var i = 0; i < count; i++)
		{
			if (!_animationsList[i].Selected)
				continue;
			
			_animationsList[i].Selected = false;
			return i;
		}

		return -1;
	}
}
