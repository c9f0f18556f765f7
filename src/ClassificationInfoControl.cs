/*
 * Highlights groups of periodic-table cards by classification. Symbol arrays define each group,
 * and OnSelectionChange maps a label to one array and a colour. MarkCards then recolours the cards
 * whose GameObject names match those symbols, undoing the previous highlight first. The cards are
 * the PSEControl's own list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ClassificationInfoControl : MonoBehaviour
{
    #region Public Members
    public PSEControl pseControl;
    #endregion
    
    #region Private Members

    /// <summary>
    /// Start receives PSEControl's list object itself, so cards that control adds later are seen
    /// here too.
    /// </summary>
    private List<Card> elementCards = new List<Card> ();
    /// <summary>
    /// Holds the cards coloured by the last MarkCards call; ResetMarkedCards restores exactly
    /// these.
    /// </summary>
    private List<Card> markedCards = new List<Card>();
    
    #region Element List

    /// <summary>
    /// Each array size must equal its initializer count or compilation fails, so change both when
    /// editing a group.
    /// </summary>
    private string[] AlkaliMetals = new string[6]{"Li",
		"Na",
		"K",
		"Rb",
		"Cs",
		"Fr"
	};
    
    private string[] AlkalineEarthMetals = new string[6]{"Be",
		"Mg",
		"Ca",
		"Sr",
		"Ba",
		"Ra"
	};
    
    private string[] Chalcogens = new string[6]{"O",
		"S",
		"Se",
		"Te",
		"Po",
		"Uuh"
	};
    
    /// <summary>
    /// Groups overlap, as with "O" and "S" here and in Chalcogens. This is harmless because each
    /// selection resets before marking.
    /// </summary>
    private string[] NonMetals = new string[8]{"H",
		"C",
		"N",
		"O",
		"P",
		"Ps",
		"S",
		"Se"
	};
    
    private string[] InertGases = new string[6]{"He",
		"Ne",
		"Ar",
		"Kr",
		"Xe",
		"Rn"
	};
    
    private string[] Semimetalics = new string[7]{"B",
		"Si",
		"Ge",
		"As",
		"Sb",
		"Te",
		"Po"
	};
    
    private string[] Halogens = new string[5]{"F",
		"Cl",
		"Br",
		"I",
		"At"
	};
    
    private string[] OtherMetals = new string[7]{"Al",
		"Ga",
		"In",
		"Tl",
		"Sn",
		"Pb",
		"Bi"
	};
    
    private string[] TransitionMetals = new string[38]{"Sc",
		"Ti", 
		"V",
		"Cr",
		"Mn",
		"Fe",
		"Co",
		"Ni",
		"Cu",
		"Zn",
		"Y",
		"Zr",
		"Nb",
		"Mo",
		"Tc",
		"Ru",
		"Rh",
		"Pd",
		"Ag",
		"Cd",
		"Hf",
		"Ta",
		"W",
		"Re",
		"Os",
		"Ir",
		"Pt",
		"Au",
		"Hg",
		"Rf",
		"Db",
		"Sg",
		"Bh",
		"Hs",
		"Mt",
		"Ds",
		"Rg",
		"Cn"
	};
    
    private string[] ArtificialElements = new string[24]{"Tc",
		"At",
		"Fr",
		"Rf",
		"Db",
		"Sg",
		"Bh",
		"Hs",
		"Mt",
		"Ds",
		"Rg",
		"Cn",
		"Pm",
		"Np",
		"Pu",
		"Am",
		"Cm",
		"Bk",
		"Cf",
		"Es",
		"Fm",
		"Md",
		"No",
		"Lr"
	};
    
    private string[] RadioactiveElements = new string[31]{"Tc",
		"Po",
		"At",
		"Rn",
		"Fr",
		"Ra",
		"Rf",
		"Db",
		"Sg",
		"Bh",
		"Hs",
		"Mt",
		"Ds",
		"Rg",
		"Cn",
		"Pm",
		"Ac",
		"Th",
		"Pa",
		"U",
		"Np",
		"Pu",
		"Am",
		"Cm",
		"Bk",
		"Cf",
		"Es",
		"Fm",
		"Md",
		"No",
		"Lr"
	};
    
    private string[] FerromagneticElements = new string[8]{"Fe",
		"Co",
		"Ni",
		"Gd",
		"Tb",
		"Dy",
		"Ho",
		"Er"
	};
    
    private string[] NobleMetals = new string[9]{"Rh",
		"Pd",
		"Ag",
		"Re",
		"Os",
		"Ir",
		"Pt",
		"Au",
		"Hg"
	};
    
    private string[] SBlock = new string[14]{"H",
		"He",
		"Li",
		"Na",
		"K",
		"Rb",
		"Cs",
		"Fr",
		"Be",
		"Mg",
		"Ca",
		"Sr",
		"Ba",
		"Ra"
	};
    
    private string[] PBlock = new string[36]{"B",
		"C",
		"N",
		"O",
		"F",
		"Ne",
		"Al",
		"Si",
		"P",
		"S",
		"Cl",
		"Ar",
		"Ga",
		"Ge",
		"As",
		"Se",
		"Br",
		"Kr",
		"In",
		"Sn",
		"Sb",
		"Te",
		"I",
		"Xe",
		"Tl",
		"Pb",
		"Bi",
		"Po",
		"At",
		"Rn",
		"Uut",
		"Uuq",
		"Uup",
		"Uuh",
		"Uus",
		"Uuo"
	};
    
    /// <summary>
    /// These are assigned in Start rather than inline, so they are null until Start has run.
    /// </summary>
    private string[] DBlock;
    
    private string[] FBlock;
    
    private string[] Actinides = new string[15]{"Ac",
		"Th",
		"Pa",
		"U",
		"Np",
		"Pu",
		"Am",
		"Cm",
		"Bk",
		"Cf",
		"Es",
		"Fm",
		"Md",
		"No",
		"Lr"
	};
    
    private string[] Lanthanides = new string[15]{"La",
		"Ce",
		"Pr",
		"Nd",
		"Pm",
		"Sm",
		"Eu",
		"Gd",
		"Tb",
		"Dy",
		"Ho",
		"Er",
		"Tm",
		"Yb",
		"Lu"
	};
#endregion
	#endregion
	
	#region private Methods
    #region Unity Methods
    /// <summary>
    /// OnEnable runs before Start, so pseControl must already be assigned. The handler is also
    /// called once directly with the current element instead of waiting for the first message.
    /// </summary>
    private void OnEnable(){        
		Messenger<string>.AddListener("UpdateInfo", this.OnInfoUpdate);
		OnInfoUpdate(pseControl.GetCurrentElement());
	}
    
    private void OnDisable(){        
		Messenger<string>.RemoveListener("UpdateInfo", this.OnInfoUpdate);
	}
   
	private void OnInfoUpdate(string elementSymbol){		
	}
    #endregion

	private void Start(){
		// DBlock shares the TransitionMetals array itself. FBlock is a new 30-item array with the
		// actinides first, then the lanthanides.
		DBlock = TransitionMetals;
		FBlock = Actinides.Concat(Lanthanides).ToArray();
		elementCards = pseControl.GetElementCards();
	}
	#endregion
	
	
	
	public ClassificationInfoControl()
	{
	}
	
	/// <summary>
	/// Unknown labels change nothing and leave the previous highlight in place. Group labels take
	/// ChemDB's colour for the group's first symbol; for example, "Halogens" uses the colour of
	/// "F". Artificial, Radioactive, Ferromagnetic, Noble Metals and the block labels use fixed
	/// Unity colours.
	/// </summary>
	private void OnSelectionChange(string selection){
		Debug.Log("Selection: " + selection);
		switch(selection){			
			case "Alkali Metals":
				MarkCards(AlkaliMetals, ChemDB.GetElementColorType(AlkaliMetals[0]));
				break;
			case "Alkali Earth Metals":
				MarkCards(AlkalineEarthMetals, ChemDB.GetElementColorType(AlkalineEarthMetals[0]));
				break;
			case "Chalcogens":
				MarkCards(Chalcogens, ChemDB.GetElementColorType(Chalcogens[0]));
				break;
			case "Nonmetals":
				MarkCards(NonMetals, ChemDB.GetElementColorType(NonMetals[0]));
				break;
			case "Inert Gases":
				MarkCards(InertGases, ChemDB.GetElementColorType(InertGases[0]));
				break;
			case "Semimetalics":
				MarkCards(Semimetalics, ChemDB.GetElementColorType(Semimetalics[0]));
				break;
			case "Halogens":
				MarkCards(Halogens, ChemDB.GetElementColorType(Halogens[0]));
				break;
			case "Other Metals":
				MarkCards(OtherMetals, ChemDB.GetElementColorType(OtherMetals[0]));
				break;
			case "Transition Metals":
				MarkCards(TransitionMetals, ChemDB.GetElementColorType(TransitionMetals[0]));
				break;
			case "Artificial":
				MarkCards(ArtificialElements, Color.yellow);
				break;
			case "Radioactive":
				MarkCards(RadioactiveElements, Color.red);
				break;
			case "Ferromagnetic":
				MarkCards(FerromagneticElements, Color.cyan);
				break;
			case "Noble Metals":
				MarkCards(NobleMetals, Color.blue);
				break;
			case "S-Block":
				MarkCards (SBlock, Color.blue);
				break;
			case "P-Block":
				MarkCards (PBlock, Color.blue);
				break;
			case "D-Block":
				MarkCards (DBlock, Color.blue);
				break;
			case "F-Block":
				MarkCards (FBlock, Color.blue);
				break;
			case "Actinides":
				MarkCards (Actinides, ChemDB.GetElementColorType(Actinides[0]));
				break;
			case "Lanthanides":
				MarkCards (Lanthanides, ChemDB.GetElementColorType(Lanthanides[0]));
				break;
			
		}
	}

	/// <summary>
	/// Clears the previous highlight first, then marks the cards in the given colour. Symbols with
	/// no card are skipped.
	/// </summary>
	private void MarkCards(string[] elements, Color c){
		ResetMarkedCards();
		List<string> elementList = elements.ToList<string>();
		// Each card's transform name is compared exactly, case-sensitively, to the symbols. A card
		// is marked once even if its symbol repeats.
		List<Card> markList = elementCards.Where(card => elementList.Any(name => name == card.transform.name)).ToList();
		foreach(Card card in markList){
			card.ClassificationCard.GetComponent<ClassificationCardControl>().UpdateBackground(c);
		}			
		// Replacing the list means the next reset touches only this selection's cards.
		markedCards = markList;
	}
	
	/// <summary>
	/// The list is not emptied here; MarkCards overwrites it right after.
	/// </summary>
	private void ResetMarkedCards(){
		if(markedCards.Count > 0){
			foreach(Card card in markedCards){
				card.ClassificationCard.GetComponent<ClassificationCardControl>().ResetBackgroundColor();
			}
		}		
	}
}
