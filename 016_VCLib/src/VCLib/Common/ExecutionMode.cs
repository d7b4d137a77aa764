namespace VCLib.Common
{
    /// <summary>
    /// How CommandExecutor runs a command: for a reader (Default), without a result (NonQuery) or
    /// for one value (Scalar).
    /// </summary>
    public enum ExecutionMode
    {
        Default,
        NonQuery,
        Scalar
    }
}
