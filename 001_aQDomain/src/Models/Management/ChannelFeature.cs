/*
 * Pairs a Feature number and its Options text with a ChannelEntity, plus a FeatureObject
 * navigation.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Management;
public class ChannelFeature : ChannelEntity
{
    public int Feature { get; set; }
    public string Options { get; set; }
    public virtual FeatureObject FeatureObject { get; set; }
}
