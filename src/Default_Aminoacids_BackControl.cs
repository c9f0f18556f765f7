/*
 * Shows the picture for the current amino acid on the card's back by copying a material from a set
 * of prepared textures onto one displayed texture. The textures are indexed by object name in
 * Start, so each must be named exactly as the selector's item, such as "Alanine".
 */
using UnityEngine;
using System.Collections.Generic;

public class Default_Aminoacids_BackControl : BacksideControl
{
	public		CardsControl	cardsControl;
	public UILabel aminoacidAbbreviation;
	public UILabel aminoacidName;
	
	public UITexture[] aminoacidTextures;
	public UITexture	currentTexture;
	Dictionary<string,UITexture> lookupAminoacidImage;
	
	Dictionary<string,string> lookupAminoacidAbbreviation;
	
	public Default_Aminoacids_BackControl()
	{
		lookupAminoacidImage = new Dictionary<string, UITexture>();
		
		Dictionary<string,string> d = new Dictionary<string, string>();
		d.Add("Alanine","Ala");
		d.Add("Arginine","Arg");
		d.Add("Asparagine","Asn");
		d.Add("Aspartate/Aspartic Acid","Asp");
		d.Add("Cysteine","Cys");
		d.Add("Glutamine","Gln");
		d.Add("Glutamate/Glutamic Acid","Glu");
		d.Add("Glycine","Gly");
		d.Add("Histidine","His");
		d.Add("Isoleucine","Ile");
		d.Add("Leucine","Leu");
		d.Add("Lysine","Lys");
		d.Add("Methionine","Met");
		d.Add("Phenylalanine","Phe");
		d.Add("Proline","Pro");
		d.Add("Serine","Ser");
		d.Add("Threonine","Thr");
		d.Add("Tryptophan","Trp");
		d.Add("Tyrosine","Tyr");
		d.Add("Valine","Val");
		d.Add("Asparagine/Aspartic Acid","Asx");
		d.Add("Glutamine/Glutamic Acid","Glx");
		
		lookupAminoacidAbbreviation = d;
		
	}
	
	void Awake()
	{
		cardsControl =  NGUITools.FindInParents<CardsControl>(this.gameObject);
	}
	
	
	// Use this for initialization
	void Start ()
	{
		// Null slots in the array are skipped; two textures with the same name make Add throw.
		foreach (UITexture ut in aminoacidTextures) 
		{
			if(ut)
			{
			Debug.Log("texture name: " + ut.name);
			
				lookupAminoacidImage.Add(ut.name,ut);
			}
			
		}
		

	}
	
	public override void UpdateData()
	{
		Debug.Log(cardsControl.CurrentElement);
		string e = cardsControl.CurrentElement;
		
		// Needs Start to have filled the lookup; a current element with no texture of that name
		// throws KeyNotFoundException.
		currentTexture.material = lookupAminoacidImage[e].material;
		
		
	}
}
