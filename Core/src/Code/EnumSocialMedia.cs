/*
 * Enumerates social media channels, with unknown as the zero default.
 */
namespace Core.Code
{
    public enum EnumSocialMedia
    {
        unknown, email, facebook, googleplus, linkedin, pinterest, twitter
    }
}
