using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obrotro.Console.HDXMonitor.Models.Providers;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// This class keeps track of metadata for the different HDX channels.
    /// Metadata contains information about the data collection class and
    /// output related information such as name, sort order, help 
    /// text and so forth.
    /// </summary>
    public sealed class DetailedProviderInfo
    {
        #region fields
        /// <summary>
        /// The VDI providers.
        /// </summary>
        static Dictionary<string, ChannelDetailedMetaData> vdiChannelData;

        /// <summary>
        /// The RDS providers.
        /// </summary>
        static Dictionary<string, ChannelDetailedMetaData> rdsChannelData;

        /// <summary>
        /// The XA providers.
        /// </summary>
        static Dictionary<string, ChannelDetailedMetaData> xaChannelData;

        /// <summary>
        /// Filled from the IbizaVdiChannelsMetadata collection, the set used for agent versions
        /// that VersionUtil does not report as compatible.
        /// </summary>
        static Dictionary<string, ChannelDetailedMetaData> IbizaVDIChannelsData;

        /// <summary>
        /// The section information
        /// </summary>
        static Dictionary<string, Collection<HdxInfoSection>> sectionInfoData = new Dictionary<string, Collection<HdxInfoSection>>()
        {
            {ProviderInfo.HDXDataProviderConstants.AdobeFlashDataProvider, new Collection<HdxInfoSection>() { HdxInfoSection.ServerSideRenderedUrls }},
            {ProviderInfo.HDXDataProviderConstants.PrintingDataProvider, new Collection<HdxInfoSection>() { HdxInfoSection.MappedPrinters }},
            {ProviderInfo.HDXDataProviderConstants.USBDevicesDataProvider, new Collection<HdxInfoSection>() { HdxInfoSection.Devices, HdxInfoSection.RedirectionRules }},
            {ProviderInfo.HDXDataProviderConstants.VDADataProvider, new Collection<HdxInfoSection>() { HdxInfoSection.ComponentVersions }}
        };
        #endregion

        #region constructors
        /// <summary>
        /// Initializes the <see cref="DetailedProviderInfo"/> class.
        /// </summary>
        static DetailedProviderInfo()
        {
            #region vdiChannels

            vdiChannelData = new Dictionary<string, ChannelDetailedMetaData>();

            foreach (var multimonitorCompatibleMeta in ProviderInfo.VdiChannelMetadata)
            {
                // Each entry gets its own fresh section map, so changing one channel's sections
                // does not affect another.
                vdiChannelData.Add(multimonitorCompatibleMeta.Id, new ChannelDetailedMetaData(multimonitorCompatibleMeta.Id, multimonitorCompatibleMeta.GetName, GetSectionAvailability(multimonitorCompatibleMeta.Id)));
            }

            #endregion

            #region ibizaVdiChannels

            IbizaVDIChannelsData = new Dictionary<string, ChannelDetailedMetaData>();

            foreach (ChannelMetaData channelMetadata in ProviderInfo.IbizaVdiChannelsMetadata)
            {
                IbizaVDIChannelsData.Add(channelMetadata.Id, new ChannelDetailedMetaData(channelMetadata.Id, channelMetadata.GetName, GetSectionAvailability(channelMetadata.Id)));
            }

            #endregion

            #region rdsChannels

            rdsChannelData = new Dictionary<string, ChannelDetailedMetaData>();

            foreach (var multimonitorCompatibleMeta in ProviderInfo.RdsChannelMetadata)
            {
                rdsChannelData.Add(multimonitorCompatibleMeta.Id, new ChannelDetailedMetaData(multimonitorCompatibleMeta.Id, multimonitorCompatibleMeta.GetName, GetSectionAvailability(multimonitorCompatibleMeta.Id)));
            }

            #endregion

            #region xaChannels

            xaChannelData = new Dictionary<string, ChannelDetailedMetaData>();

            foreach (var multimonitorCompatibleMeta in ProviderInfo.XAChannelMetadata)
            {
                xaChannelData.Add(multimonitorCompatibleMeta.Id, new ChannelDetailedMetaData(multimonitorCompatibleMeta.Id, multimonitorCompatibleMeta.GetName, GetSectionAvailability(multimonitorCompatibleMeta.Id)));
            }

            #endregion
        }

        /// <summary>
        /// Private constructor: the class only exposes static data and is never instantiated.
        /// </summary>
        private DetailedProviderInfo()
        {
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets the VDI channels.
        /// </summary>
        /// <value>
        /// The VDI channels.
        /// </value>
        public static Dictionary<string, ChannelDetailedMetaData> VdiChannelDetailedMetadata
        {
            get
            {
                return vdiChannelData;
            }
        }

        /// <summary>
        /// Gets the ibiza VDI channels.
        /// </summary>
        /// <value>
        /// The ibiza VDI channels.
        /// </value>
        public static Dictionary<string, ChannelDetailedMetaData> IbizaVdiChannelsDetailedMetadata
        {
            get
            {
                return IbizaVDIChannelsData;
            }
        }

        /// <summary>
        /// Gets the rds channels.
        /// </summary>
        /// <value>
        /// The rds channels.
        /// </value>
        public static Dictionary<string, ChannelDetailedMetaData> RdsChannelDetailedMetadata
        {
            get
            {
                return rdsChannelData;
            }
        }

        /// <summary>
        /// Gets the xa channels.
        /// </summary>
        /// <value>
        /// The xa channels.
        /// </value>
        public static Dictionary<string, ChannelDetailedMetaData> XAChannelDetailedMetadata
        {
            get
            {
                return xaChannelData;
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Gets the section availability.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <returns></returns>
        static Map<HdxInfoSection, bool> GetSectionAvailability(string channelId)
        {
            Map<HdxInfoSection, bool> sections = new Map<HdxInfoSection, bool>();

            sections.Add(HdxInfoSection.Errors, true);
            sections.Add(HdxInfoSection.Warnings, true);
            sections.Add(HdxInfoSection.Hints, true);
            sections.Add(HdxInfoSection.Status, true);
            sections.Add(HdxInfoSection.ServerSideRenderedUrls, false);
            sections.Add(HdxInfoSection.MappedPrinters, false);
            sections.Add(HdxInfoSection.Devices, false);
            sections.Add(HdxInfoSection.RedirectionRules, false);
            sections.Add(HdxInfoSection.ComponentVersions, false);

            // Channels with no entry in sectionInfoData keep the defaults above unchanged.
            if (sectionInfoData.ContainsKey(channelId))
            {
                Collection<HdxInfoSection> hdxInfoSections = sectionInfoData[channelId];

                foreach (HdxInfoSection hdxInfoSection in hdxInfoSections)
                {
                    sections[hdxInfoSection] = true;
                }
            }

            return sections;
        }

        #endregion

        /// <summary>
        /// Method to determine the version based metadata to use for the given agent version, for vda channels
        /// </summary>
        /// <param name="vdaAgentVersion"></param>
        /// <returns></returns>
        public static Dictionary<string, ChannelDetailedMetaData> GetVdiChannelsDetailedMetadata(Version vdaAgentVersion)
        {
            if (VersionUtil.IsVersionCompatible(vdaAgentVersion))
            {
                return VdiChannelDetailedMetadata;
            }

            return IbizaVdiChannelsDetailedMetadata;
        }

        /// <summary>
        /// Method to determine the version based metadata to use for the given channelId and agent version, for vda channels
        /// </summary>
        /// <param name="channelId"></param>
        /// <param name="vdaAgentVersion"></param>
        /// <returns></returns>
        public static ChannelDetailedMetaData GetVdiChannelMetadata(string channelId, Version vdaAgentVersion)
        {
            if (VersionUtil.IsVersionCompatible(vdaAgentVersion))
            {
                return VdiChannelDetailedMetadata.ContainsKey(channelId) ? VdiChannelDetailedMetadata[channelId] : null;
            }

            ChannelDetailedMetaData metadata = null;

            if (IbizaVdiChannelsDetailedMetadata.TryGetValue(channelId, out metadata))
            {
                return metadata;
            }

            return null;
        }
    }
}
