/*
 * Serializable wrapper around an eleven-element HandStatus array whose entries start at default
 * values.
 */
using System;

[Serializable]
public class HandStatusWrapper
{

    public HandStatus[] Status = new HandStatus[11];
}
