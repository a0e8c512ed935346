/*
 * Three distribution strategies numbered from 1, so the default value 0 matches no member.
 */
namespace Contracts
{
    public enum MountpointRepositoryDistributionStrategy
    {
        Simple          = 1,
        RenameToComplete= 2,
        CreateNew       = 3
    }
}
