/*
 * Lists three consent states, with Unset first so it is the default value of zero.
 */
using UnityEngine;

public enum GDPRConsent
{
	Unset,
	Accept,
	Deny
}
