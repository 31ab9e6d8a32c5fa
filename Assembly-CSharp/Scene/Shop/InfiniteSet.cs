/*
 * Builds the infinite-skin set offer from the first set in the login result. Up to four of its
 * items become skin previews. The price of each item the player does not yet own is summed into a
 * full price, and a discounted price is derived from it; both are shown in two labels.
 */
using UnityEngine;
using sylefen;

public class InfiniteSet : MonoBehaviour {
	public UILabel originalGold;
	public UILabel saleGold;

	public UISprite goldSprite;
	public UISprite saleBar;
	
	public UITexture[] skins;

	public System.Collections.Generic.List< int > skinIDs;

	public void Initialize() {
		MyPlayer myPlayer = GameManager.Get().myPlayer;

		System.Collections.Generic.List<TSetItem> setItems = GameManager.Get().loginResult.setItems;
		int setID = setItems[0].setID;

		System.Collections.Generic.List<int> itemIDs = setItems[0].itemIDs;
		float salePer = ResourceManager.@get().getItemByID( setID ).salePercentage;

		int defaultPrice = 0;

		skinIDs.RemoveAll( item => true );

		// Takes at most four items, so skins must hold at least that many entries.
		for ( int i = 0; i < itemIDs.Count && i < 4; i++) {
			skinIDs.Add(itemIDs[i] );

			Utility.SetActive( skins[i], true );

			if ( !myPlayer.hasInfiniteItem( itemIDs[ i ], false ) ) {
				defaultPrice += (int)ResourceManager.@get().getItemByID( itemIDs[i] ).priceList[ 1 ];
			}
		}

		for ( int i = 0; i < skinIDs.Count; i++ ) {
			UITexture tex = skins[i];
			tex.mainTexture = Utility.LoadResource( "shop/" + skinIDs[i] + "_0", typeof(Texture2D ), true ) as Texture2D;
			if ( tex.mainTexture != null ) {
				tex.MakePixelPerfect ();
			}
		}

		originalGold.text = string.Format(LocalizerUtility.Localized("Price_InfiniteSkin"), defaultPrice);
		// salePer is a fraction of the price: 1000 with 0.25 gives 750, rounded down.
		saleGold.text = string.Format (LocalizerUtility.Localized ("Price_InfiniteSkin"), Mathf.FloorToInt(defaultPrice * (1-salePer)) );
	}
}
