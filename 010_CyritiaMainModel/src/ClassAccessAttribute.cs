/*
 * An attribute that can be placed on a class any number of times to tag it with an access object
 * value. The parameterless form leaves AOB_Id at its type's default.
 */
using System;

using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Model;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class ClassAccessAttribute : Attribute
{
	readonly AOB_AccessObject _AOB_Id;
	public AOB_AccessObject AOB_Id
	{
		get { return _AOB_Id; }
	}

	public ClassAccessAttribute()
	{ }

	public ClassAccessAttribute(AOB_AccessObject AOB_Id)
	{
		_AOB_Id = AOB_Id;
	}
}
