/*
 * Contract for refreshing shown data from one string key; the element panel states implement it.
 */
using UnityEngine;

public interface IUpdatableData 
{
	void UpdateData(string val);
}
