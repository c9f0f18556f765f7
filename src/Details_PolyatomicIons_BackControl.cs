/*
 * Shows a prose description of the selected polyatomic ion on the card's back. The text comes from
 * a fixed table keyed by ion name. The table is built in the constructor and read in UpdateData
 * with CardsControl's current name. The descriptions use the same brace and bracket formula
 * notation as the formula table on the default back panel, so both panels render formulas alike.
 */
using UnityEngine;
using System.Collections.Generic;

public class Details_PolyatomicIons_BackControl : BacksideControl {

	public CardsControl cardsControl;
	public UILabel ionDetails;
	
	/// <summary>
	/// Keys must match the ion names produced by PolyatomicIonsSelectorControl exactly, including
	/// spaces and lower case. Any name the selector offers but this table lacks throws at lookup.
	/// </summary>
	Dictionary<string, string> lookupPolyatomicDetail;
	
	/// <summary>
	/// Built here rather than in Awake, so the lookup is populated as soon as the component
	/// instance exists. Each Add would throw on a repeated key, so every ion name appears once.
	/// </summary>
	public Details_PolyatomicIons_BackControl() {
		
		Dictionary<string,string> tempdict = new Dictionary<string, string>();
		
		tempdict.Add("hydrogen sulfite", "Bisulfite ion (IUPAC-recommended nomenclature: hydrogen sulfite) is the ion HSO{3}{-}. Salts containing the HSO{3}{-} ion are termed bisulfites also known as sulfite lyes. For example, sodium bisulfite is NaHSO{3}");
		tempdict.Add("hypochlorite", "In chemistry, hypochlorite is an ion composed of chlorine and oxygen, with the chemical formula ClO{-}. It can combine with a number of counter ions to form hypochlorites, which may also be regarded as the salts of hypochlorous acid. Common examples include sodium hypochlorite (household bleach) and calcium hypochlorite.");
		tempdict.Add("nitrite", "The nitrite ion, which has the chemical formula NO{2}{-}, is a symmetric anion with equal N-O bond lengths. Upon protonation, the unstable weak acid nitrous acid is produced. Nitrite can be oxidized or reduced, with the product somewhat dependent on the oxidizing/reducing agent and its strength.");
		// Chromate and dichromate share the same paragraph, which describes both anions.
		tempdict.Add("chromate", "Chromate salts contain the chromate anion, CrO{4}[2]{-}. Dichromate salts contain the dichromate anion, Cr{2}O{7}[2]{-}. They are oxoanions of chromium in the oxidation state +6. They are moderately strong oxidizing agents.");
		// Phosphate, hydrogen phosphate and dihydrogen phosphate share an opening description of
		// phosphate salts and esters. Only this entry adds the closing sentence about
		// biochemistry.
		tempdict.Add("phosphate", "A phosphate, an inorganic chemical, is a salt of phosphoric acid. In organic chemistry, a phosphate, or organophosphate, is an ester of phosphoric acid. Organic phosphates are important in biochemistry and biogeochemistry");
		tempdict.Add("nitrate", "Nitrate is a polyatomic ion with the molecular formula NO{3}{-}.Nitrates also describe the organic functional group RONO{2}. These nitrate esters are a specialized class of explosives.");
		tempdict.Add("cyanide", "A cyanide is any chemical compound that contains monovalent combining group CN. This group, known as the cyano group, consists of a carbon atom triple-bonded to a nitrogen atom.");
		tempdict.Add("hydroxide", "Hydroxide is a diatomic anion with chemical formula OH{-}. It consists of an oxygen and a hydrogen atom held together by a covalent bond, and carries a negative electric charge.");
		tempdict.Add("permanganate", "A permanganate is the general name for a chemical compound containing the manganate(VII) ion, MnO{4}{-}. Because manganese is in the +7 oxidation state, the permanganate(VII) ion is a strong oxidizing agent.");
		tempdict.Add("dichromate", "Chromate salts contain the chromate anion, CrO{4}[2]{-}. Dichromate salts contain the dichromate anion, Cr{2}O{7}[2]{-}. They are oxoanions of chromium in the oxidation state +6. They are moderately strong oxidizing agents.");
		// Hydrogen sulfate and sulfate have identical text describing sulfate salts generally.
		tempdict.Add("hydrogen sulfate", "In inorganic chemistry, a sulfate (IUPAC-recommended spelling; also sulphate in British English) is a salt of sulfuric acid.");
		tempdict.Add("carbonate", "In chemistry, a carbonate is a salt of carbonic acid, characterized by the presence of the carbonate ion, CO{3}[2]{-}.");
		tempdict.Add("chlorite", "The chlorite ion, or chlorine dioxide anion, is ClO{2}{-}. A chlorite (compound) is a compound that contains this group, with chlorine in oxidation state +3. Chlorites are also known as salts of chlorous acid.");
		// The embedded quotes are escaped so the description can quote the word "acetates".
		tempdict.Add("acetate", "Acetate is a negative ion, or anion, typically found in aqueous solution. It is often written with the chemical formula C{2}H{3}O{2}{-}. The neutral molecules formed by the combination of the acetate ion and a positive ion (or cation) are also commonly called \"acetates\".");
		tempdict.Add("hydrogen carbonate", "In inorganic chemistry, bicarbonate (IUPAC-recommended nomenclature: hydrogen carbonate) is an intermediate form in the deprotonation of carbonic acid. It is an anion with the chemical formula HCO{3}{-}.");
		tempdict.Add("ammonium", "The ammonium cation is a positively charged polyatomic ion with the chemical formula NH{4}{+}. It is formed by the protonation of ammonia (NH{3})");
		tempdict.Add("chlorate", "The chlorate anion has the formula ClO{3}{-}. In this case, the chlorine atom is in the +5 oxidation state. \"Chlorate\" can also refer to chemical compounds containing this anion; chlorates are the salts of chloric acid.");
		tempdict.Add("hydrogen phosphate", "A phosphate, an inorganic chemical, is a salt of phosphoric acid. In organic chemistry, a phosphate, or organophosphate, is an ester of phosphoric acid.");
		tempdict.Add("oxalate", "Oxalate (IUPAC: ethanedioate) is the dianion with the formula C{2}O{4}[2]{-}, also written (COO){2}[2]{-}. Either name is often used for derivatives, such as salts of oxalic acid (for example sodium oxalate, (Na+){2}C{2}O{4}[2]{-} or esters");
		tempdict.Add("perchlorate", "Perchlorates are the salts derived from perchloric acid—in particular when referencing the polyatomic anions found in solution, perchlorate is often written with the formula ClO{4}{-}.");
		tempdict.Add("dihydrogen phosphate", "A phosphate, an inorganic chemical, is a salt of phosphoric acid. In organic chemistry, a phosphate, or organophosphate, is an ester of phosphoric acid.");
		tempdict.Add("sulfite", "Sulfites or sulphites are compounds that contain the sulfite ion SO{3}[2]{-}. The sulfite ion is the conjugate base of bisulfite. Although its acid (sulfurous acid) is elusive,[1] its salts are widely used.");
		tempdict.Add("sulfate", "In inorganic chemistry, a sulfate (IUPAC-recommended spelling; also sulphate in British English) is a salt of sulfuric acid.");
		tempdict.Add("silicate", "A silicate is a compound containing an anionic silicon compound");
		tempdict.Add("phosphite", "A phosphite in inorganic chemistry is a salt of phosphorous acid, H{3}PO{3} and following the IUPAC naming recommendations the phosphite ion would be PO{3}[3]{−} a salt of P(OH){3}");
		
		lookupPolyatomicDetail =	tempdict;
		
		
	}
	
	/// <summary>
	/// The parent CardsControl supplies the current ion name that UpdateData looks up.
	/// </summary>
	void Awake()
	{
		cardsControl = NGUITools.FindInParents<CardsControl>(gameObject);
	}
	
	/// <summary>
	/// Called through the BacksideControl base when the back is refreshed. It replaces the whole
	/// label text with one table entry.
	/// </summary>
	public override void UpdateData ()
	{
		Debug.Log(cardsControl.CurrentElement);
		
		string currentElement = cardsControl.CurrentElement;
		
		// If CurrentElement is not a key, the indexer throws KeyNotFoundException and the label
		// keeps its previous text.
		ionDetails.text =  lookupPolyatomicDetail[currentElement];
		
		
		
	}
}
