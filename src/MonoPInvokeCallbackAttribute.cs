/*
 * Empty attribute; its constructor accepts a Type and keeps nothing.
 */
using System;
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute(Type type) { }
}
