/*
 * Enumerations that classify a web request's error source and whether its response should carry a
 * body.
 */
using UnityEngine;

namespace Swrve
{
    public enum WwwDeducedError
    {
        NoError,
        NetworkError,
        ApplicationErrorHeader,
        ApplicationErrorBody
    }

    public enum WwwExpectedResponse
    {
        BodyExpected,
        NoBodyExpected
    }
}
