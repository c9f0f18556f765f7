/*
 * Colors the periodic-table tiles on a flash card's back to highlight the element set the card
 * currently shows. Awake finds the parent CardsControl and builds a dictionary of tile sprites
 * keyed by tile name. UpdateData writes the set name to a label and calls UpdatePTE. UpdatePTE
 * maps the set name to one of the symbol arrays below. MarkSelectedSet then resets every tile to
 * the default color and tints the set's tiles. Separately, an "OnMiniPTEChange" message carrying a
 * symbol fills elementLabel with that element's number, symbol and name.
 */
using UnityEngine;
using System.Collections.Generic;

public class Default_PeriodicTable_BackControl : BacksideControl {

	public GameObject PTERoot;
	public CardsControl cardsControl;
	public UILabel elementSetLabel;
	public UILabel elementLabel;
	public Color defaultElementColor = Color.yellow;

	/// <summary>
	/// Tile sprites keyed by each PTElement GameObject's name. The symbol arrays below are matched
	/// against these keys, so tile names must be element symbols for a highlight to show.
	/// </summary>
	public Dictionary<string, UISprite> elements = new Dictionary<string, UISprite>();

	/// <summary>
	/// Guards Initialize so tiles are added to the dictionary once; a second Add of the same name
	/// would throw.
	/// </summary>
	bool mInitialized = false;

	void Awake()
	{
		cardsControl = NGUITools.FindInParents<CardsControl>(gameObject);

		// UpdatePTE also checks this flag, so the tile dictionary is built by whichever runs
		// first.
		if (!mInitialized)
		{
			Initialize();
		}
	}

	/// <summary>
	/// Subscribes on enable and unsubscribes on disable with the same handler, so re-enabling does
	/// not stack listeners.
	/// </summary>
	void OnEnable()
	{
		Messenger<string>.AddListener("OnMiniPTEChange", OnMiniPTEChange);
	}

	void OnDisable()
	{
		Messenger<string>.RemoveListener("OnMiniPTEChange", OnMiniPTEChange);
	}

	/// <summary>
	/// Called through the BacksideControl base when the back of the card is refreshed. The set name
	/// comes from the shared CardsControl.
	/// </summary>
	public override void UpdateData ()
	{

		string setName  = cardsControl.CurrentElement;

		elementSetLabel.text = setName;

		UpdatePTE();
	}

	/// <summary>
	/// Symbol lists for each selectable set; a symbol may appear in several lists, e.g. "O" is in
	/// both Chalcogens and NonMetals. MarkSelectedSet skips symbols with no matching tile.
	/// </summary>
	private string[] AlkaliMetals =  new string[] { "Li", "Na", "K", "Rb", "Cs", "Fr" };
	private string[] AlkalineEarthMetals = new string[] { "Be", "Mg", "Ca", "Sr", "Ba", "Ra" };
	private string[] Chalcogens = new string[] { "O", "S", "Se", "Te", "Po", "Uuh" };
	private string[] NonMetals = new string[] { "H", "C", "N", "O", "P", "Ps", "S", "Se" };
	private string[] InertGases = new string[] { "He", "Ne", "Ar", "Kr", "Xe", "Rn" };
	private string[] Semimetalics = new string[] { "B", "Si", "Ge", "As", "Sb", "Te", "Po" };
	private string[] Halogens = new string[] { "F", "Cl", "Br", "I", "At" };
	private string[] OtherMetals = new string[] { "Al", "Ga", "In", "Tl", "Sn", "Pb", "Bi" };
	private string[] TransitionMetals = new string[] { "Sc", "Ti", "V", "Cr", "Mn", "Fe", "Co", "Ni", "Cu", "Zn", "Y", "Zr", "Nb", "Mo", "Tc", "Ru", "Rh", "Pd", "Ag", "Cd", "Hf", "Ta", "W", "Re", "Os", "Ir", "Pt", "Au", "Hg", "Rf", "Db", "Sg", "Bh", "Hs", "Mt", "Ds", "Rg", "Cn" };
	private string[] ArtificialElements = new string[] { "Tc", "At", "Fr", "Rf", "Db", "Sg", "Bh", "Hs", "Mt", "Ds", "Rg", "Cn", "Pm", "Np", "Pu", "Am", "Cm", "Bk", "Cf", "Es", "Fm", "Md", "No", "Lr" };
	private string[] RadioactiveElements = new string[] { "Tc", "Po", "At", "Rn", "Fr", "Ra", "Rf", "Db", "Sg", "Bh", "Hs", "Mt", "Ds", "Rg", "Cn", "Pm", "Ac", "Th", "Pa", "U", "Np", "Pu", "Am", "Cm", "Bk", "Cf", "Es", "Fm", "Md", "No", "Lr" };
	private string[] FerromagneticElements = new string[] { "Fe", "Co", "Ni", "Gd", "Tb", "Dy", "Ho", "Er" };
	private string[] NobleMetals = new string[] { "Rh", "Pd", "Ag", "Re", "Os", "Ir", "Pt", "Au", "Hg" };

	private string[] SBlock = new string[] { "H","He","Li","Na","K","Rb","Cs","Fr","Be","Mg","Ca","Sr","Ba","Ra" };
	private string[] PBlock = new string[] { "B","C","N","O","F","Ne","Al","Si","P","S","Cl","Ar","Ga","Ge","As","Se","Br","Kr","In","Sn","Sb","Te","I","Xe","Tl","Pb","Bi","Po","At","Rn","Uut","Uuq","Uup","Uuh","Uus","Uuo" };
	private string[] DBlock = new string[] { "Sc","Ti","V","Cr","Mn","Fe","Co","Ni","Cu","Zn","Y","Zr","Nb","Mo","Tc","Ru","Rh","Pd","Ag","Cd","Hf","Ta","W","Re","Os","Ir","Pt","Au","Hg","Rf","Db","Sg","Bh","Hs","Mt","Ds","Rg","Cn" };
	private string[] FBlock = new string[] { "Ac","Th","Pa","U","Np","Pu","Am","Cm","Bk","Cf","Es","Fm","Md","No","Lr","La","Ce","Pr","Nd","Pm","Sm","Eu","Gd","Tb","Dy","Ho","Er","Tm","Yb","Lu" };
	private string[] Actinides = new string[] { "Ac","Th","Pa","U","Np","Pu","Am","Cm","Bk","Cf","Es","Fm","Md","No","Lr" };
	private string[] Lanthanides = new string[] { "La","Ce","Pr","Nd","Pm","Sm","Eu","Gd","Tb","Dy","Ho","Er","Tm","Yb","Lu" };

	/// <summary>
	/// Picks the array for the current set name and highlights it in one color. For most sets the
	/// color is ChemDB's color type of the set's first symbol, e.g. "Halogens" uses the color for
	/// "F". A name with no case leaves tile colors as they were, but the label below is still
	/// cleared.
	/// </summary>
	private void UpdatePTE() {

		if (!mInitialized)
			Initialize();

		switch(cardsControl.CurrentElement) {
		case "Alkali Metals":
			MarkSelectedSet(ChemDB.GetElementColorType(AlkaliMetals[0]), AlkaliMetals);
			break;
		case "Alkaline Earth Metals":
			MarkSelectedSet(ChemDB.GetElementColorType(AlkalineEarthMetals[0]), AlkalineEarthMetals);
			break;
		case "Chalcogens":
			MarkSelectedSet(ChemDB.GetElementColorType(Chalcogens[0]), Chalcogens);
			break;
		case "Halogens":
			MarkSelectedSet(ChemDB.GetElementColorType(Halogens[0]), Halogens);
			break;
		case "Nonmetals":
			MarkSelectedSet(ChemDB.GetElementColorType(NonMetals[0]), NonMetals);
			break;
		case "Inert Gases":
			MarkSelectedSet(ChemDB.GetElementColorType(InertGases[0]), InertGases);
			break;
		case "Semimetalics":
			MarkSelectedSet(ChemDB.GetElementColorType(Semimetalics[0]), Semimetalics);
			break;
		case "Other Metals":
			MarkSelectedSet(ChemDB.GetElementColorType(OtherMetals[0]), OtherMetals);
			break;
		case "Transition Metals":
			MarkSelectedSet(ChemDB.GetElementColorType(TransitionMetals[0]), TransitionMetals);
			break;
		case "Artificial Elements":
			MarkSelectedSet(ChemDB.GetElementColorType(ArtificialElements[0]), ArtificialElements);
			break;
		case "Radioactive Elements":
			MarkSelectedSet(ChemDB.GetElementColorType(RadioactiveElements[0]), RadioactiveElements);
			break;
		case "Ferromagnetic Elements":
			MarkSelectedSet(ChemDB.GetElementColorType(FerromagneticElements[0]), FerromagneticElements);
			break;
		case "Noble Metals":
			MarkSelectedSet(ChemDB.GetElementColorType(NobleMetals[0]), NobleMetals);
			break;
		case "Lanthanides":
			MarkSelectedSet(ChemDB.GetElementColorType(Lanthanides[0]), Lanthanides);
			break;
		case "Actinides":
			MarkSelectedSet(ChemDB.GetElementColorType(Actinides[0]), Actinides);
			break;
		case "S Block":
			// S Block uses a fixed red instead of a ChemDB color type.
			MarkSelectedSet(Color.red, SBlock);
			break;
		case "P Block":
			MarkSelectedSet(ChemDB.GetElementColorType(PBlock[0]), PBlock);
			break;
		case "D Block":
			MarkSelectedSet(ChemDB.GetElementColorType(DBlock[0]), DBlock);
			break;
		case "F Block":
			MarkSelectedSet(ChemDB.GetElementColorType(FBlock[0]), FBlock);
			break;
		}

		// Clears any element detail text left from an earlier "OnMiniPTEChange" message.
		elementLabel.text = string.Empty;
	}

	void Initialize () {
	
		Debug.Log("In Init");
		// Find all element tiles
		PTElement[] childrenbuttons= PTERoot.GetComponentsInChildren<PTElement>();
		// Each tile's first child UISprite is the part that gets tinted. Two tiles with the same
		// name would make Add throw.
		foreach(PTElement e in childrenbuttons) {
			elements.Add(e.name, e.gameObject.GetComponentInChildren<UISprite>());	
			Debug.Log("e.name: " + (e.name));
		}

		// Starts every tile in the default color with an empty label before any set is marked.
		SetDefaultColorToAll(defaultElementColor);

		mInitialized = true;
	}

	/// <summary>
	/// Resets all tiles first, so the previous set's highlight does not linger when the set
	/// changes.
	/// </summary>
	void MarkSelectedSet(Color c, string[] es) {
		SetDefaultColorToAll(defaultElementColor);

		foreach(string p in es) {
			if (elements.ContainsKey(p))
				elements[p].color = c;
		}
	}

	/// <summary>
	/// Besides recoloring, this empties the UILabel found under each sprite's parent, clearing text
	/// on every tile.
	/// </summary>
	void SetDefaultColorToAll(Color c) {
		foreach(KeyValuePair<string, UISprite> kvp in elements) {
			kvp.Value.color = c;
			kvp.Value.transform.parent.GetComponentInChildren<UILabel>().text = string.Empty;
		}
	}

	/// <summary>
	/// Builds text in the form "(index) symbol - name" using ChemDB. For "Na" it reads "(" + ChemDB
	/// index + ") Na - " + ChemDB name.
	/// </summary>
	void OnMiniPTEChange(string element)
	{
		elementLabel.text = "(" + ChemDB.GetElementIndex(element) + ") " + element + " - " + ChemDB.GetElementName(element);
	}


}
