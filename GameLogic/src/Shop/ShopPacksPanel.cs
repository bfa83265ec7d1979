/*
 * Shop panel holding the manager pack, the fixed shop pack items and starter pack items created on
 * demand from the current starter promos. Starter items are cached by pack id: OnClose hides them,
 * and UpdateStarterPacks reactivates or creates one per promo and initialises it.
 */
using System.Collections;
using System.Collections.Generic;
using GameLogic;
using selrizo;
using UnityEngine;
using UnityEngine.UI;

namespace Shop
{
	public class ShopPacksPanel : MonoBehaviour
	{
		[SerializeField] private ScrollRect _scrollRect;
		[SerializeField] private ManagerPackItem _managerPack;
		[SerializeField] private List<ShopPackItem> _shopPacks;
		private readonly List<StarterPackItem> _starterPacks = new List<StarterPackItem>();
		public List<StarterPackItem> StarterPacks => _starterPacks;
		public void Init()
		{
			var el = _scrollRect.elasticity;
			// Elasticity stays zero while the content's minimum width is set to the viewport
			// width, and the saved value is restored one frame later by the coroutine.
			_scrollRect.elasticity = 0;
			_scrollRect.content.GetComponent<LayoutElement>().minWidth = ((RectTransform)_scrollRect.transform).rect.width;
			StartCoroutine(SetElasticityNextFrame(el));
			
			_managerPack.Init();
			_shopPacks.ForEach(p => { p.Init(); });

			UpdateStarterPacks();
		}

		private IEnumerator SetElasticityNextFrame(float el)
		{
			yield return null;
			_scrollRect.elasticity = el;
		}

		public void UpdateStarterPacks()
		{
			for (var i = 0; i < Game.State.PromoManager.StarterPackPromos.Count; i++)
			{
				var promo = Game.State.PromoManager.StarterPackPromos[i];
				var item = _starterPacks.Find(p => p.PackID == promo.PackID);
				if (item == null)
				{
					item = Game.AssetsManager.AddObject<StarterPackItem>(
						ResourceNames.ShopPackDir,
						promo.PackParam.PrefabName, _scrollRect.content);
					_starterPacks.Add(item);
				}
				else
				{
					item.gameObject.SetActive(true);
				}

				item.Init(promo);
				// Promo i goes to sibling index i + 1, so promo 0 sits right after the first
				// child.
				item.transform.SetSiblingIndex(i + 1);
			}
		}

		
		public void OnClose()
		{
			_starterPacks.ForEach(p =>
			{
				p.gameObject.SetActive(false);
			});
		}
	}
}
