// Replaces the maker's data-transfer objects (Fluke.Calibration.DataTransfer): the point, test-data, prompt and
// section-standards objects exchanged as JSON with the calibration and mobile clients.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Fluke.Calibration.DataTransfer
{
  public class TestDataDto
  {
    public List<PointExtendedDto> Points { get; set; } = new List<PointExtendedDto>();

    public static TestDataDto Deserialize(string json) => JsonConvert.DeserializeObject<TestDataDto>(json);
  }

  public class PointExtendedDto
  {
    public PointDto Point { get; set; }
    public PointExNumericDto PointExNumeric { get; set; }
    public PointExLogicalDto PointExLogical { get; set; }
    public PointExStringDto PointExString { get; set; }
    public PointStatisticDto PointStatistic { get; set; }
    public PointToleranceDto PointTolerance { get; set; }
    public PointUncertaintyDto PointUncertainty { get; set; }
    public List<PointReadingDto> PointReadings { get; set; } = new List<PointReadingDto>();
  }

  public class PromptDto
  {
    public string Name { get; set; }
    public string PromptType { get; set; }
    public List<PromptFieldDto> Fields { get; set; } = new List<PromptFieldDto>();

    public static PromptDto Deserialize(string json) => JsonConvert.DeserializeObject<PromptDto>(json);
  }

  public class PromptFieldDto
  {
    public string TableName { get; set; }
    public string ColumnName { get; set; }
    public int Ordinal { get; set; }
    public int Required { get; set; }
    public int ReadOnly { get; set; }
    public int MakeBlank { get; set; }
    public string Variable { get; set; }
    public string VariableValue { get; set; }
    public string FieldValue { get; set; }
  }

  // Which result sections (CallSheetResult UIDs) use which standard assets.
  public class SectionStandardsMapperDto
  {
    public List<Link> Links { get; set; } = new List<Link>();

    public static SectionStandardsMapperDto Deserialize(string json) => JsonConvert.DeserializeObject<SectionStandardsMapperDto>(json);

    public class Link
    {
      public Guid CallSheetResultUid { get; set; }
      public List<Guid> AssetUids { get; set; } = new List<Guid>();
    }
  }

  public class DynamicField
  {
    public int DisplayOrder { get; set; }
    public bool IsRequired { get; set; }
    public string Key { get; set; }
    public string Label { get; set; }
    public string Value { get; set; }
    public string Model { get; set; }
    public bool ReadOnly { get; set; }
    public bool MakeBlank { get; set; }
    public bool IsCurrency { get; set; }
    public string Listeners { get; set; }
  }

  public class PointDto
  {
    public Guid nPointUID { get; set; }
    public Guid nCallSheetResultUID { get; set; }
    public Guid? nManualTemplateRowUID { get; set; }
    public Guid? nUUTUnitUID { get; set; }
    public Guid? nUUTFormatUID { get; set; }
    public Guid? nReferenceUnitUID { get; set; }
    public Guid? nReferenceFormatUID { get; set; }
    public Guid? nCardinalPointUnitUID { get; set; }
    public Guid? nCardinalPointFormatUID { get; set; }
    public Guid? nCorrectionUnitUID { get; set; }
    public Guid? nCorrectionFormatUID { get; set; }
    public Guid? nUUTRangeUnitUID { get; set; }
    public Guid? nUUTRangeFormatUID { get; set; }
    public Guid? nSystemAccuracyUnitUID { get; set; }
    public Guid? nSystemAccuracyFormatUID { get; set; }
    public Guid? nTemplateItemUID { get; set; }
    public int? nPointOrdinal { get; set; }
    public DateTime? tPointDateTime { get; set; }
    public string cPointLabel { get; set; }
    public string cPointStatusFlags { get; set; }
    public string cPointPassFailStatus { get; set; }
    public string cFunctionSelectCode { get; set; }
    public double? nUUT { get; set; }
    public double? nReference { get; set; }
    public double? nCardinalPoint { get; set; }
    public double? nCorrection { get; set; }
    public string cPointDescription { get; set; }
    public string cRemarks { get; set; }
    public string cOverrideRemarks { get; set; }
    public string cDesignation { get; set; }
    public string cTagId { get; set; }
    public double? nUUTRange { get; set; }
    public double? nSetTime { get; set; }
    public string cCondition { get; set; }
    public double? nSystemAccuracy { get; set; }
    public decimal? nClaim { get; set; }
    public int lAccredited { get; set; }
    public int lPrinted { get; set; }
    public int lUUTIsFixed { get; set; }
    public int lOverride { get; set; }
    public int lHeader { get; set; }
    public Guid? nImportUID { get; set; }
    public int lActive { get; set; }
    public int lDeleted { get; set; }
    public int lApproved { get; set; }
    public int lAdded { get; set; }
    public Guid nAddFacilityUID { get; set; }
    public Guid nAddUserUID { get; set; }
    public DateTime tAddTime { get; set; }
    public Guid nUpdateFacilityUID { get; set; }
    public Guid nUpdateUserUID { get; set; }
    public DateTime tUpdateTime { get; set; }
    public DateTime tMobileTime { get; set; }
    public DateTime? tSystemUpdateTime { get; set; }
  }

  public class PointExNumericDto
  {
    public double? nField050 { get; set; }
    public Guid? nField050UnitUID { get; set; }
    public Guid? nField050FormatUID { get; set; }
    public double? nField051 { get; set; }
    public Guid? nField051UnitUID { get; set; }
    public Guid? nField051FormatUID { get; set; }
    public double? nField052 { get; set; }
    public Guid? nField052UnitUID { get; set; }
    public Guid? nField052FormatUID { get; set; }
    public double? nField053 { get; set; }
    public Guid? nField053UnitUID { get; set; }
    public Guid? nField053FormatUID { get; set; }
    public double? nField054 { get; set; }
    public Guid? nField054UnitUID { get; set; }
    public Guid? nField054FormatUID { get; set; }
    public double? nField055 { get; set; }
    public Guid? nField055UnitUID { get; set; }
    public Guid? nField055FormatUID { get; set; }
    public double? nField056 { get; set; }
    public Guid? nField056UnitUID { get; set; }
    public Guid? nField056FormatUID { get; set; }
    public double? nField057 { get; set; }
    public Guid? nField057UnitUID { get; set; }
    public Guid? nField057FormatUID { get; set; }
    public double? nField058 { get; set; }
    public Guid? nField058UnitUID { get; set; }
    public Guid? nField058FormatUID { get; set; }
    public double? nField059 { get; set; }
    public Guid? nField059UnitUID { get; set; }
    public Guid? nField059FormatUID { get; set; }
    public double? nField060 { get; set; }
    public Guid? nField060UnitUID { get; set; }
    public Guid? nField060FormatUID { get; set; }
    public Guid? nImportUID { get; set; }
    public Guid? nField018FormatUID { get; set; }
    public double? nField019 { get; set; }
    public Guid? nField019UnitUID { get; set; }
    public Guid? nField019FormatUID { get; set; }
    public double? nField020 { get; set; }
    public Guid? nField020UnitUID { get; set; }
    public Guid? nField020FormatUID { get; set; }
    public double? nField021 { get; set; }
    public Guid? nField021UnitUID { get; set; }
    public Guid? nField021FormatUID { get; set; }
    public double? nField022 { get; set; }
    public Guid? nField022UnitUID { get; set; }
    public Guid? nField022FormatUID { get; set; }
    public double? nField023 { get; set; }
    public Guid? nField023UnitUID { get; set; }
    public Guid? nField023FormatUID { get; set; }
    public double? nField024 { get; set; }
    public Guid? nField024UnitUID { get; set; }
    public Guid? nField024FormatUID { get; set; }
    public double? nField025 { get; set; }
    public Guid? nField025UnitUID { get; set; }
    public Guid? nField025FormatUID { get; set; }
    public double? nField026 { get; set; }
    public Guid? nField026UnitUID { get; set; }
    public Guid? nField026FormatUID { get; set; }
    public double? nField027 { get; set; }
    public Guid? nField027UnitUID { get; set; }
    public Guid? nField027FormatUID { get; set; }
    public double? nField028 { get; set; }
    public Guid? nField028UnitUID { get; set; }
    public Guid? nField028FormatUID { get; set; }
    public double? nField029 { get; set; }
    public Guid? nField029UnitUID { get; set; }
    public Guid? nField029FormatUID { get; set; }
    public double? nField030 { get; set; }
    public Guid? nField030UnitUID { get; set; }
    public Guid? nField030FormatUID { get; set; }
    public double? nField031 { get; set; }
    public Guid? nField031UnitUID { get; set; }
    public Guid? nField031FormatUID { get; set; }
    public double? nField032 { get; set; }
    public Guid? nField032UnitUID { get; set; }
    public Guid? nField032FormatUID { get; set; }
    public double? nField033 { get; set; }
    public Guid? nField033UnitUID { get; set; }
    public Guid? nField033FormatUID { get; set; }
    public double? nField034 { get; set; }
    public Guid nPointExNumericUID { get; set; }
    public Guid nPointUID { get; set; }
    public double? nField001 { get; set; }
    public Guid? nField001UnitUID { get; set; }
    public Guid? nField001FormatUID { get; set; }
    public double? nField002 { get; set; }
    public Guid? nField002UnitUID { get; set; }
    public Guid? nField002FormatUID { get; set; }
    public Guid? nField034UnitUID { get; set; }
    public Guid? nField034FormatUID { get; set; }
    public double? nField035 { get; set; }
    public Guid? nField035UnitUID { get; set; }
    public Guid? nField035FormatUID { get; set; }
    public double? nField036 { get; set; }
    public Guid? nField036UnitUID { get; set; }
    public Guid? nField036FormatUID { get; set; }
    public double? nField037 { get; set; }
    public Guid? nField037UnitUID { get; set; }
    public Guid? nField037FormatUID { get; set; }
    public double? nField038 { get; set; }
    public Guid? nField038UnitUID { get; set; }
    public Guid? nField038FormatUID { get; set; }
    public double? nField039 { get; set; }
    public Guid? nField039UnitUID { get; set; }
    public Guid? nField039FormatUID { get; set; }
    public double? nField040 { get; set; }
    public Guid? nField040UnitUID { get; set; }
    public Guid? nField040FormatUID { get; set; }
    public double? nField041 { get; set; }
    public Guid? nField041UnitUID { get; set; }
    public Guid? nField041FormatUID { get; set; }
    public double? nField042 { get; set; }
    public Guid? nField042UnitUID { get; set; }
    public Guid? nField042FormatUID { get; set; }
    public double? nField043 { get; set; }
    public Guid? nField043UnitUID { get; set; }
    public Guid? nField043FormatUID { get; set; }
    public double? nField044 { get; set; }
    public Guid? nField044UnitUID { get; set; }
    public Guid? nField044FormatUID { get; set; }
    public double? nField045 { get; set; }
    public Guid? nField045UnitUID { get; set; }
    public Guid? nField045FormatUID { get; set; }
    public double? nField046 { get; set; }
    public Guid? nField046UnitUID { get; set; }
    public Guid? nField046FormatUID { get; set; }
    public double? nField047 { get; set; }
    public Guid? nField047UnitUID { get; set; }
    public Guid? nField047FormatUID { get; set; }
    public double? nField048 { get; set; }
    public Guid? nField048UnitUID { get; set; }
    public Guid? nField048FormatUID { get; set; }
    public double? nField049 { get; set; }
    public Guid? nField049UnitUID { get; set; }
    public Guid? nField049FormatUID { get; set; }
    public double? nField003 { get; set; }
    public Guid? nField003UnitUID { get; set; }
    public Guid? nField003FormatUID { get; set; }
    public double? nField004 { get; set; }
    public Guid? nField004UnitUID { get; set; }
    public Guid? nField004FormatUID { get; set; }
    public double? nField005 { get; set; }
    public Guid? nField005UnitUID { get; set; }
    public Guid? nField005FormatUID { get; set; }
    public double? nField006 { get; set; }
    public Guid? nField006UnitUID { get; set; }
    public Guid? nField006FormatUID { get; set; }
    public double? nField007 { get; set; }
    public Guid? nField007UnitUID { get; set; }
    public Guid? nField007FormatUID { get; set; }
    public double? nField008 { get; set; }
    public Guid? nField008UnitUID { get; set; }
    public Guid? nField008FormatUID { get; set; }
    public double? nField009 { get; set; }
    public Guid? nField009UnitUID { get; set; }
    public Guid? nField009FormatUID { get; set; }
    public double? nField010 { get; set; }
    public Guid? nField010UnitUID { get; set; }
    public Guid? nField010FormatUID { get; set; }
    public double? nField011 { get; set; }
    public Guid? nField011UnitUID { get; set; }
    public Guid? nField011FormatUID { get; set; }
    public double? nField012 { get; set; }
    public Guid? nField012UnitUID { get; set; }
    public Guid? nField012FormatUID { get; set; }
    public double? nField013 { get; set; }
    public Guid? nField013UnitUID { get; set; }
    public Guid? nField013FormatUID { get; set; }
    public double? nField014 { get; set; }
    public Guid? nField014UnitUID { get; set; }
    public Guid? nField014FormatUID { get; set; }
    public double? nField015 { get; set; }
    public Guid? nField015UnitUID { get; set; }
    public Guid? nField015FormatUID { get; set; }
    public double? nField016 { get; set; }
    public Guid? nField016UnitUID { get; set; }
    public Guid? nField016FormatUID { get; set; }
    public double? nField017 { get; set; }
    public Guid? nField017UnitUID { get; set; }
    public Guid? nField017FormatUID { get; set; }
    public double? nField018 { get; set; }
    public Guid? nField018UnitUID { get; set; }
    public int lActive { get; set; }
    public int lDeleted { get; set; }
    public int lApproved { get; set; }
    public int lAdded { get; set; }
    public Guid nAddFacilityUID { get; set; }
    public Guid nAddUserUID { get; set; }
    public DateTime tAddTime { get; set; }
    public Guid nUpdateFacilityUID { get; set; }
    public Guid nUpdateUserUID { get; set; }
    public DateTime tUpdateTime { get; set; }
    public DateTime tMobileTime { get; set; }
    public DateTime? tSystemUpdateTime { get; set; }
  }

  public class PointExLogicalDto
  {
    public Guid nPointExLogicalUID { get; set; }
    public Guid nPointUID { get; set; }
    public int? lField001 { get; set; }
    public int? lField002 { get; set; }
    public int? lField003 { get; set; }
    public int? lField004 { get; set; }
    public int? lField005 { get; set; }
    public int? lField006 { get; set; }
    public int? lField007 { get; set; }
    public int? lField008 { get; set; }
    public int? lField009 { get; set; }
    public int? lField010 { get; set; }
    public int? lField011 { get; set; }
    public int? lField012 { get; set; }
    public int? lField013 { get; set; }
    public int? lField014 { get; set; }
    public int? lField015 { get; set; }
    public int? lField016 { get; set; }
    public int? lField017 { get; set; }
    public int? lField018 { get; set; }
    public int? lField019 { get; set; }
    public int? lField020 { get; set; }
    public int? lField021 { get; set; }
    public int? lField022 { get; set; }
    public int? lField023 { get; set; }
    public int? lField024 { get; set; }
    public int? lField025 { get; set; }
    public int? lField026 { get; set; }
    public int? lField027 { get; set; }
    public int? lField028 { get; set; }
    public int? lField029 { get; set; }
    public int? lField030 { get; set; }
    public int? lField031 { get; set; }
    public int? lField032 { get; set; }
    public int? lField033 { get; set; }
    public int? lField034 { get; set; }
    public int? lField035 { get; set; }
    public int? lField036 { get; set; }
    public int? lField037 { get; set; }
    public int? lField038 { get; set; }
    public int? lField039 { get; set; }
    public int? lField040 { get; set; }
    public int? lField041 { get; set; }
    public int? lField042 { get; set; }
    public int? lField043 { get; set; }
    public int? lField044 { get; set; }
    public int? lField045 { get; set; }
    public int? lField046 { get; set; }
    public int? lField047 { get; set; }
    public int? lField048 { get; set; }
    public int? lField049 { get; set; }
    public int? lField050 { get; set; }
    public int? lField051 { get; set; }
    public int? lField052 { get; set; }
    public int? lField053 { get; set; }
    public int? lField054 { get; set; }
    public int? lField055 { get; set; }
    public int? lField056 { get; set; }
    public int? lField057 { get; set; }
    public int? lField058 { get; set; }
    public int? lField059 { get; set; }
    public int? lField060 { get; set; }
    public Guid? nImportUID { get; set; }
    public int lActive { get; set; }
    public int lDeleted { get; set; }
    public int lApproved { get; set; }
    public int lAdded { get; set; }
    public Guid nAddFacilityUID { get; set; }
    public Guid nAddUserUID { get; set; }
    public DateTime tAddTime { get; set; }
    public Guid nUpdateFacilityUID { get; set; }
    public Guid nUpdateUserUID { get; set; }
    public DateTime tUpdateTime { get; set; }
    public DateTime tMobileTime { get; set; }
    public DateTime? tSystemUpdateTime { get; set; }
  }

  public class PointExStringDto
  {
    public Guid nPointExStringUID { get; set; }
    public Guid nPointUID { get; set; }
    public string cField001 { get; set; }
    public string cField002 { get; set; }
    public string cField003 { get; set; }
    public string cField004 { get; set; }
    public string cField005 { get; set; }
    public string cField006 { get; set; }
    public string cField007 { get; set; }
    public string cField008 { get; set; }
    public string cField009 { get; set; }
    public string cField010 { get; set; }
    public string cField011 { get; set; }
    public string cField012 { get; set; }
    public string cField013 { get; set; }
    public string cField014 { get; set; }
    public string cField015 { get; set; }
    public string cField016 { get; set; }
    public string cField017 { get; set; }
    public string cField018 { get; set; }
    public string cField019 { get; set; }
    public string cField020 { get; set; }
    public string cField021 { get; set; }
    public string cField022 { get; set; }
    public string cField023 { get; set; }
    public string cField024 { get; set; }
    public string cField025 { get; set; }
    public string cField026 { get; set; }
    public string cField027 { get; set; }
    public string cField028 { get; set; }
    public string cField029 { get; set; }
    public string cField030 { get; set; }
    public string cField031 { get; set; }
    public string cField032 { get; set; }
    public string cField033 { get; set; }
    public string cField034 { get; set; }
    public string cField035 { get; set; }
    public string cField036 { get; set; }
    public string cField037 { get; set; }
    public string cField038 { get; set; }
    public string cField039 { get; set; }
    public string cField040 { get; set; }
    public string cField041 { get; set; }
    public string cField042 { get; set; }
    public string cField043 { get; set; }
    public string cField044 { get; set; }
    public string cField045 { get; set; }
    public string cField046 { get; set; }
    public string cField047 { get; set; }
    public string cField048 { get; set; }
    public string cField049 { get; set; }
    public string cField050 { get; set; }
    public string cField051 { get; set; }
    public string cField052 { get; set; }
    public string cField053 { get; set; }
    public string cField054 { get; set; }
    public string cField055 { get; set; }
    public string cField056 { get; set; }
    public string cField057 { get; set; }
    public string cField058 { get; set; }
    public string cField059 { get; set; }
    public string cField060 { get; set; }
    public Guid? nImportUID { get; set; }
    public int lActive { get; set; }
    public int lDeleted { get; set; }
    public int lApproved { get; set; }
    public int lAdded { get; set; }
    public Guid nAddFacilityUID { get; set; }
    public Guid nAddUserUID { get; set; }
    public DateTime tAddTime { get; set; }
    public Guid nUpdateFacilityUID { get; set; }
    public Guid nUpdateUserUID { get; set; }
    public DateTime tUpdateTime { get; set; }
    public DateTime tMobileTime { get; set; }
    public DateTime? tSystemUpdateTime { get; set; }
  }

  public class PointStatisticDto
  {
    public Guid nPointStatisticUID { get; set; }
    public Guid nPointUID { get; set; }
    public Guid? nMinimumUUTUnitUID { get; set; }
    public Guid? nMinimumUUTFormatUID { get; set; }
    public Guid? nMaximumUUTUnitUID { get; set; }
    public Guid? nMaximumUUTFormatUID { get; set; }
    public Guid? nMinimumReferenceUnitUID { get; set; }
    public Guid? nMinimumReferenceFormatUID { get; set; }
    public Guid? nMaximumReferenceUnitUID { get; set; }
    public Guid? nMaximumReferenceFormatUID { get; set; }
    public Guid? nUUTStandardDeviationUnitUID { get; set; }
    public Guid? nUUTStandardDeviationFormatUID { get; set; }
    public Guid? nUUTRawStandardDeviationUnitUID { get; set; }
    public Guid? nUUTRawStandardDeviationFormatUID { get; set; }
    public Guid? nReferenceStandardDeviationUnitUID { get; set; }
    public Guid? nReferenceStandardDeviationFormatUID { get; set; }
    public Guid? nReference2StandardDeviationUnitUID { get; set; }
    public Guid? nReference2StandardDeviationFormatUID { get; set; }
    public Guid? nReferenceRawStandardDeviationUnitUID { get; set; }
    public Guid? nReferenceRawStandardDeviationFormatUID { get; set; }
    public Guid? nReferenceRaw2StandardDeviationUnitUID { get; set; }
    public Guid? nReferenceRaw2StandardDeviationFormatUID { get; set; }
    public Guid? nSampleRateUnitUID { get; set; }
    public Guid? nSampleRateFormatUID { get; set; }
    public double? nMinimumUUT { get; set; }
    public double? nMaximumUUT { get; set; }
    public double? nMinimumReference { get; set; }
    public double? nMaximumReference { get; set; }
    public double? nUUTStandardDeviation { get; set; }
    public double? nUUTRawStandardDeviation { get; set; }
    public double? nReferenceStandardDeviation { get; set; }
    public double? nReference2StandardDeviation { get; set; }
    public double? nReferenceRawStandardDeviation { get; set; }
    public double? nReferenceRaw2StandardDeviation { get; set; }
    public int? nNumberOfSamplesReference { get; set; }
    public int nNumberOfSamplesUUT { get; set; }
    public int nNumberOfSamplesDiscarded { get; set; }
    public double? nSampleRate { get; set; }
    public double? nChiSquared { get; set; }
    public int lNoisy { get; set; }
    public int lReliable { get; set; }
    public Guid? nImportUID { get; set; }
    public int lActive { get; set; }
    public int lDeleted { get; set; }
    public int lApproved { get; set; }
    public int lAdded { get; set; }
    public Guid nAddFacilityUID { get; set; }
    public Guid nAddUserUID { get; set; }
    public DateTime tAddTime { get; set; }
    public Guid nUpdateFacilityUID { get; set; }
    public Guid nUpdateUserUID { get; set; }
    public DateTime tUpdateTime { get; set; }
    public DateTime tMobileTime { get; set; }
    public DateTime? tSystemUpdateTime { get; set; }
  }

  public class PointToleranceDto
  {
    public Guid nPointUID { get; set; }
    public Guid? nToleranceUnitUID { get; set; }
    public Guid? nToleranceFormatUID { get; set; }
    public Guid? nTolerancePositiveUnitUID { get; set; }
    public Guid? nTolerancePositiveFormatUID { get; set; }
    public Guid? nToleranceNegativeUnitUID { get; set; }
    public Guid? nToleranceNegativeFormatUID { get; set; }
    public Guid? nReferenceToleranceUnitUID { get; set; }
    public Guid? nReferenceToleranceFormatUID { get; set; }
    public Guid? nErrorUnitUID { get; set; }
    public Guid? nErrorFormatUID { get; set; }
    public Guid? nToleranceErrorUnitUID { get; set; }
    public Guid? nToleranceErrorFormatUID { get; set; }
    public double? nTolerance { get; set; }
    public double? nTolerancePositive { get; set; }
    public double? nToleranceNegative { get; set; }
    public string cToleranceReference { get; set; }
    public double? nReferenceTolerance { get; set; }
    public double? nReadingErrorPercent { get; set; }
    public double? nReadingErrorReferencePercent { get; set; }
    public double? nFullScaleErrorPercent { get; set; }
    public double? nFullScaleErrorReferencePercent { get; set; }
    public double? nSetErrorPercent { get; set; }
    public double? nSetFullScaleErrorPercent { get; set; }
    public double? nToleranceErrorPercent { get; set; }
    public double? nError { get; set; }
    public double? nToleranceError { get; set; }
    public int lActive { get; set; }
    public int lDeleted { get; set; }
    public int lApproved { get; set; }
    public int lAdded { get; set; }
    public Guid nAddFacilityUID { get; set; }
    public Guid nAddUserUID { get; set; }
    public Guid? nImportUID { get; set; }
    public Guid nPointToleranceUID { get; set; }
    public Guid nUpdateFacilityUID { get; set; }
    public Guid nUpdateUserUID { get; set; }
    public DateTime tAddTime { get; set; }
    public DateTime tUpdateTime { get; set; }
    public DateTime tMobileTime { get; set; }
    public DateTime? tSystemUpdateTime { get; set; }
  }

  public class PointUncertaintyDto
  {
    public Guid nPointUncertaintyUID { get; set; }
    public Guid nPointUID { get; set; }
    public Guid? nGuardBandLowerUnitUID { get; set; }
    public Guid? nGuardBandLowerFormatUID { get; set; }
    public Guid? nGuardBandUpperUnitUID { get; set; }
    public Guid? nGuardBandUpperFormatUID { get; set; }
    public Guid? nUncertaintyUnitUID { get; set; }
    public Guid? nUncertaintyFormatUID { get; set; }
    public Guid? nUncertaintyExpandedUnitUID { get; set; }
    public Guid? nUncertaintyExpandedFormatUID { get; set; }
    public Guid? nUncertaintyDominantUnitUID { get; set; }
    public Guid? nUncertaintyDominantFormatUID { get; set; }
    public Guid? nUncertaintyStandardUnitUID { get; set; }
    public Guid? nUncertaintyStandardFormatUID { get; set; }
    public Guid? nLowerLimitUnitUID { get; set; }
    public Guid? nLowerLimitFormatUID { get; set; }
    public Guid? nUpperLimitUnitUID { get; set; }
    public Guid? nUpperLimitFormatUID { get; set; }
    public Guid? nUncertaintyParameter1UnitUID { get; set; }
    public Guid? nUncertaintyParameter1FormatUID { get; set; }
    public Guid? nUncertaintyParameter2UnitUID { get; set; }
    public Guid? nUncertaintyParameter2FormatUID { get; set; }
    public Guid? nUncertaintyParameter3UnitUID { get; set; }
    public Guid? nUncertaintyParameter3FormatUID { get; set; }
    public Guid? nUncertaintyParameter4UnitUID { get; set; }
    public Guid? nUncertaintyParameter4FormatUID { get; set; }
    public Guid? nUncertaintyParameter5UnitUID { get; set; }
    public Guid? nUncertaintyParameter5FormatUID { get; set; }
    public Guid? nUncertaintyParameter6UnitUID { get; set; }
    public Guid? nUncertaintyParameter6FormatUID { get; set; }
    public Guid? nUncertaintyParameter7UnitUID { get; set; }
    public Guid? nUncertaintyParameter7FormatUID { get; set; }
    public Guid? nUncertaintyParameter8UnitUID { get; set; }
    public Guid? nUncertaintyParameter8FormatUID { get; set; }
    public Guid? nUncertaintyParameter9UnitUID { get; set; }
    public Guid? nUncertaintyParameter9FormatUID { get; set; }
    public Guid? nUncertaintyParameter10UnitUID { get; set; }
    public Guid? nUncertaintyParameter10FormatUID { get; set; }
    public Guid? nModifier1UnitUID { get; set; }
    public Guid? nModifier1FormatUID { get; set; }
    public Guid? nModifier2UnitUID { get; set; }
    public Guid? nModifier2FormatUID { get; set; }
    public Guid? nS1UnitUID { get; set; }
    public Guid? nS1FormatUID { get; set; }
    public Guid? nS2UnitUID { get; set; }
    public Guid? nS2FormatUID { get; set; }
    public string cGuardBandMethod { get; set; }
    public double? nGuardBandLower { get; set; }
    public double? nGuardBandUpper { get; set; }
    public string cUncertaintyMethod { get; set; }
    public double? nUncertainty { get; set; }
    public double? nUncertaintyExpanded { get; set; }
    public double? nUncertaintyDominant { get; set; }
    public double? nUncertaintyStandard { get; set; }
    public double? nLowerLimit { get; set; }
    public double? nUpperLimit { get; set; }
    public double? nCoverageFactor { get; set; }
    public double? nSystemCoverageFactor { get; set; }
    public double? nConfidenceLevel { get; set; }
    public string cStudentsT { get; set; }
    public double? nUncertaintyParameter1 { get; set; }
    public double? nUncertaintyParameter2 { get; set; }
    public double? nUncertaintyParameter3 { get; set; }
    public double? nUncertaintyParameter4 { get; set; }
    public double? nUncertaintyParameter5 { get; set; }
    public double? nUncertaintyParameter6 { get; set; }
    public double? nUncertaintyParameter7 { get; set; }
    public double? nUncertaintyParameter8 { get; set; }
    public double? nUncertaintyParameter9 { get; set; }
    public double? nUncertaintyParameter10 { get; set; }
    public string cSensitivity1 { get; set; }
    public string cSensitivity2 { get; set; }
    public string cSensitivity3 { get; set; }
    public string cSensitivity4 { get; set; }
    public string cSensitivity5 { get; set; }
    public string cSensitivity6 { get; set; }
    public string cSensitivity7 { get; set; }
    public string cSensitivity8 { get; set; }
    public string cSensitivity9 { get; set; }
    public string cSensitivity10 { get; set; }
    public string cDegreesOfFreedom1 { get; set; }
    public string cDegreesOfFreedom2 { get; set; }
    public string cDegreesOfFreedom3 { get; set; }
    public string cDegreesOfFreedom4 { get; set; }
    public string cDegreesOfFreedom5 { get; set; }
    public string cDegreesOfFreedom6 { get; set; }
    public string cDegreesOfFreedom7 { get; set; }
    public string cDegreesOfFreedom8 { get; set; }
    public string cDegreesOfFreedom9 { get; set; }
    public string cDegreesOfFreedom10 { get; set; }
    public double? nModifier1 { get; set; }
    public double? nModifier2 { get; set; }
    public double? nS1 { get; set; }
    public double? nS2 { get; set; }
    public string cEquilibrationParameters { get; set; }
    public int lStudentsT { get; set; }
    public int lDominant { get; set; }
    public int lWelchSatterthwaite { get; set; }
    public Guid? nImportUID { get; set; }
    public int lActive { get; set; }
    public int lDeleted { get; set; }
    public int lApproved { get; set; }
    public int lAdded { get; set; }
    public Guid nAddFacilityUID { get; set; }
    public Guid nAddUserUID { get; set; }
    public DateTime tAddTime { get; set; }
    public Guid nUpdateFacilityUID { get; set; }
    public Guid nUpdateUserUID { get; set; }
    public DateTime tUpdateTime { get; set; }
    public DateTime tMobileTime { get; set; }
    public DateTime? tSystemUpdateTime { get; set; }
  }

  public class PointReadingDto
  {
    public Guid nPointReadingUID { get; set; }
    public Guid nPointUID { get; set; }
    public Guid nAssetUID { get; set; }
    public Guid? nReadingUnitUID { get; set; }
    public Guid? nReadingFormatUID { get; set; }
    public DateTime? tReadingDateTime { get; set; }
    public int? nReadingOrdinal { get; set; }
    public double? nReading { get; set; }
    public string cReadingUnit { get; set; }
    public string cReadingLabel { get; set; }
    public string cReadingType { get; set; }
    public Guid? nImportUID { get; set; }
    public int lActive { get; set; }
    public int lDeleted { get; set; }
    public int lApproved { get; set; }
    public int lAdded { get; set; }
    public Guid nAddFacilityUID { get; set; }
    public Guid nAddUserUID { get; set; }
    public DateTime tAddTime { get; set; }
    public Guid nUpdateFacilityUID { get; set; }
    public Guid nUpdateUserUID { get; set; }
    public DateTime tUpdateTime { get; set; }
    public DateTime tMobileTime { get; set; }
    public DateTime? tSystemUpdateTime { get; set; }
  }
}
