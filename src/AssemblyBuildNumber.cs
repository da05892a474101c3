/*
 * Assembly attribute that keeps a build number string in a public field.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly)]
public class AssemblyBuildNumber : Attribute
{
    public string BuildNumber;
    public AssemblyBuildNumber(string buildNumber)
    {
        BuildNumber = buildNumber;
    }
}
