/*
 * Lists chapter topic states; Description is value zero, the default.
 */
using UnityEngine;

public enum ChapterCB01State { Description,Dimensions,Names,ElementOrganization,AtomicNumber,Isotopes,AtomicMass,ElementCount,NaturalElements,SyntesizedElements,History }
