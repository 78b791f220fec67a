/*
 * Defines the enumerations of the hvac namespace. They are fixed integer codes for energy-use
 * categories, loop and plant settings, fans, performance curves, setpoints, sensed variables and
 * parameter status. No methods or state are declared; each enum only maps names to numbers, so
 * once a value is cast or stored as an integer only the number is kept. Most enums give every
 * value explicitly and end with an Unknown member. Several follow the order of a sibling enum, so
 * a value in one maps to the other by adding a fixed offset.
 */
using System;
using System.Text.Json;

namespace ixrarix.mte.hvac
{
#region Enum

  /// <summary>
  /// Values run without gaps from 0 to 28, so an integer n is a named member only when 0 &lt;= n
  /// &lt;= 28; Unspecified is also what an uninitialised field holds.
  /// </summary>
  public enum EnergyUse
     {
         Unspecified = 0,                 
         PrmInteriorLighting = 1,         
         PrmExteriorLighting = 2,         
         PrmSpaceHeating = 3,             
         PrmSpaceCooling = 4,             
         PrmPumps = 5,                    
         PrmHeatRejection = 6,            
         /// <summary>
         /// The five PrmFans members, 7 to 11, are in the same order as FanType, so the EnergyUse
         /// value is the FanType value plus 7; for example FanType.ExhaustFan 3 maps to
         /// PrmFansExhaust 10.
         /// </summary>
         PrmFansInteriorCentral = 7,      
         PrmFansInteriorLocal = 8,        
         PrmFansGarage = 9,               
         PrmFansExhaust = 10,             
         PrmFansProcess = 11,             
         PrmServicesWaterHeating = 12,    
         PrmReceptacleEquipment = 13,     
         PrmInteriorLightingProcess = 14, 
         PrmRefrigeration = 15,           
         PrmDataCenterEquipment = 16,     
         PrmCooking = 17,                 
         PrmElevatorsEscalators = 18,     
         PrmOtherProcess = 19,            
         PrmHumidification = 20,          
         PrmCHP = 21,                     
         PrmElecGenCHP = 22,              
         PrmElecGenWind = 23,             
         PrmElecGenPV = 24,               
         PrmTransformer = 25,             
         PrmMotor = 26,                           
         PrmInteriorLightingUnregulated = 27,     
         Unknown = 28                             
     };           									  

public enum EnteringWaterTempSetpoint
   {               
       Constant = 0,                                    
       Timed = 1,                                        
       ResetPerFixedApproach = 2,                        
       ResetPerOutdoorWbtRangeAndFixedApproach = 3,     
       ResetPerEquipmentPartLoadRatio = 4,               
       Unknown = 5                                      
   };                                                    

/// <summary>
/// The default value 0 is OneSpeedFan, not Unknown, so a field that was never set reads as a
/// one-speed fan.
/// </summary>
public enum FanControl
   {              
      OneSpeedFan = 0, 
      TwoSpeedFan = 1, 
      VsdFan = 2,      
      Unknown = 3,     
   };                  

public enum FanType
  {
      InteriorCentralFan = 0,
      InteriorLocalFan = 1,
      GarageFan = 2,
      ExhaustFan = 3,
      ProcessFan = 4,
      Unknown = 5,
  };          

public enum HeatPumpType
   {           
       AirSourceHeatPump = 0,    
       AirWaterHeatPump = 1,     
       AirHeatPumpSimpleModel = 2, 
       Unknown =3,                 
   };                              

public enum HeatRecoverySourceSetpointThermalMode { 
       NotApplicable = 0,        
       Heating = 1,              
       Cooling = 2,              
       Unknown = 3               
   };                            
   
public enum HWLTemperatureSetpoint
   {                   
       Constant = 0,                           
       ResetPerHWLoopLoad = 1,                 
       ResetPerOutdoorTemperature = 2,         
       ResetFromProfile = 3,                   
       Unknown = 4                             
   };                                          

public enum HeatingCoilSystemType
   {
       GenericHeatingSource = 0,
       HotWaterLoop = 1,
       AirToAirHeatPumpSimpleModel = 2,
       WaterToAirHeatPump = 3,
       HeatTransferLoop = 4,
       Electric = 5,
       VariableRefrigerantFlow = 6,
       AirToAirHeatPumpAdvancedModel = 7,
       /// <summary>
       /// MaxValue equals the count of the eight members before it, 0 to 7, and is below Unknown 9,
       /// so a test such as value &lt; MaxValue excludes both of them.
       /// </summary>
       MaxValue = 8,
       Unknown = 9,
   };     

public enum HeatingPlantType{
       Boiler = 0,
       HeatPump = 1,
       OtherHeatSource = 2,
       Unknown = 3
   };       

public enum HeatRejectionDeviceControl				         
   {																		     
       MaximizeCellOperation = 0,       
       InterlockedWithChiller = 1,     
       NPlusOneHrDevicePerChiller = 2,  
       Unknown = 3                      
   };																		 

public enum HeatRejectionDevice
   {                
       CoolingTower = 0,      
       DryFluidCooler = 1,    
       NoAmbientHr = 2,       
       Unknown = 3,           
   };                         

public enum HvacFanType
   {
       Axial = 0,
       Centrifugal = 1,
       Unknown = 2,
   };



/// <summary>
/// XyParam 3 is numerically XParamOnly 1 OR YParamOnly 2, and None 0 has neither bit set.
/// </summary>
public enum IndependentVarsTempDependence
   {
     None = 0,     
     XParamOnly = 1,
     YParamOnly = 2,
     XyParam = 3,   
     Unknown = 4,   
   };
public enum RadiatorOrientation
   {          
     Horizontal = 0,
     Vertical = 1,  
     Unknown = 2    
   };               

/// <summary>
/// Explicit values make declaration order irrelevant: NotApplicable is 9999 although it is listed
/// before OutdoorDewPointReset 3, so the named numbers are 0 to 5 plus 9999, and Unknown 5 is not
/// the highest.
/// </summary>
public enum LoopSWTResetType
   {
      NoReset = 0,
      OutdoorAirTemperatureReset = 1,
      LoopLoadReset = 2,
      NotApplicable = 9999, 
      OutdoorDewPointReset = 3,
      CoilBasedSwtReset = 4,
      Unknown = 5,
  };                            

/// <summary>
/// Has no Unknown member; its three numbers equal the first three HeatingCoilSystemType values,
/// GenericHeatingSource 0, HotWaterLoop 1 and AirToAirHeatPumpSimpleModel 2.
/// </summary>
public enum MteHeatSourceType
   { 
       GenericHeatSource = 0, 
       HotWaterLoop = 1,      
       AirToAirHeatPump = 2,  
   };      



public enum LoopConfiguration													 
   {																			 
       Primary = 0,									 	 
       PrimarySecondary = 1, 
       Unknown = 2		
   };																			 

public enum LoopFlowType																
   {																			
       ConstantFlow = 0,												
       StagedFlow = 1,													
       VariableFlow = 2,
       Unknown = 3	,
   };																			

public enum OutsideTemperatureDependence
   {
       None = 0,                             
       DryBulb = 1,                          
       WetBulb = 2,                          
       PrevNightMinWetBulb = 3,              
       Unknown = 4                           
   };                                        

public enum PerformanceModel
   {
     Generic = 0,
     SupplyTemperatureOrLt = 1,
     ReturnTemperatureOrEt = 2,
     Unknown = 3
   };


public enum PreHeatingComponentLocation					
   {		
     PrimaryDemandReturn = 0,							 
     DependentDemandLoopsReturn = 1,						
     IndependentDemandLoopsReturn = 2,						 
     CombinedDependentPlusIndependentDemandLoopsReturn = 3,	 
     Unknown = 4	,
   };		

public enum PumpConfiguration
   {
     SinglePump = 0,													
     DedicatedHeatingEquipmentPumps = 1,
     Unknown = 2,
   };																

public enum SLCLocation
   {
      PrimaryParallel = 0,
      PrimarySeriesDownstream = 1,
      SecondaryParallel = 2,
      SecondarySeriesDownstream = 3,
      Unknown = 4
   };

/// <summary>
/// Members 0 to 34 each name one curve role, followed by NotApplicable 35 and Unknown 36.
/// </summary>
public enum SystemCurveRole
   {
      ChillFcaptt = 0,
      ChillFeirtt = 1,
      ChillFeirpt = 2,
      PumpPwrv = 3,
      BoilFept = 4,
      EacFcaptt = 5,
      EacFeirtt = 6,
      EacFeirpdt = 7,
      DxFcaptt = 8,
      DxFeirtt = 9,
      DxFeirp = 10,
      WahpHFCapTt = 11,
      WahpHFeirTt = 12,
      WahpHFeirP = 13,
      WahpCFCapTt = 14,
      WahpCFeirTt = 15,
      WahpCFeirP = 16,
      AahpHFCapT = 17,
      AahpHFeirT = 18,
      AahpHFeirP = 19,
      AahpHFdeirTt = 20,
      AahpCFCapTt = 21,
      AahpCFeirTt = 22,
      AahpCFeirP = 23,
      CphpHFCapTt = 24,
      CphpHFeirTt = 25,
      CphpHFeirP = 26,
      CphpHFdeirTt = 27,
      CphpCFCapTt = 28,
      CphpCFeirTt = 29,
      CphpCFeirP = 30,
      CphpHFCopTt = 31,
      CphpHFCopP = 32,
      CphpCFCopTt = 33,      
      CphpCFCopP = 34,        
      NotApplicable = 35, 
      Unknown = 36,           
   };                         

/// <summary>
/// Unlike the enums around it, this one has no Unknown member; AnyStrategy 3 is the last value.
/// </summary>
public enum StrategySystemFanOperation					
   {				
       OnContinuously = 0, 				
       Cycling = 1, 					
       OffContinuously = 2, 				
       AnyStrategy = 3 				
   };			

public enum TemperatureDeltaMode													
   {																			
       IndependentDeltaT = 0,								
       PrimarySupplyDeltaT = 1,							

       Unknown = 2	,
   };																			

public enum TemperatureSetpointType
   {
       ConstantValue = 0,                        
       Profile = 1,                              
       /// <summary>
       /// MaxValue 2 equals the count of the two members before it, ConstantValue and Profile.
       /// </summary>
       MaxValue = 2,                             
       Unknown = 3                               
   };                                            

/// <summary>
/// The numbering differs from ixrarix.mte.profiles.ProfileType, where Modulating is 1 and Absolute
/// is 2, so converting between the two through an integer changes the meaning. Inside the hvac
/// namespace an unqualified ProfileType names this enum, even where the profiles namespace is
/// imported.
/// </summary>
public enum ProfileType																
   { 
      Absolute = 0,		
      Modulating = 1,		
      Neither = 2,		
      Compact = 3,
      Unknown = 4,
   };																

/// <summary>
/// Constant 0, Profile 1 and TwoValue 2 have the same numbers as thermal SetpointType Constant,
/// Profile and TwoValues.
/// </summary>
public enum ProfileVariation						
   {								
     Constant = 0,					 
     Profile = 1,					
     TwoValue = 2,					
     RelativeToZoneRoom = 3	,
     Unknown = 4,
   };		

public enum SensedVariable																
   {																			
      Flowrate = 0,															
      DryBulbTemperature = 1,													
      RelativeHumidity = 2,													
      WetBulbTemperature = 3,													
      DewPointTemperature = 4,												
      Enthalpy = 5,															
      SolarRadiation = 6,
      Co2Concentration = 7,													
      SurfaceTemperature = 8,													
      FlowrateGPM = 9,
      WetBulbDepression = 10,
      Unknown = 11,
   };			


public enum SystemApplyMode { 
       Assign = 0, 
       Commit = 1, 
       OverrideMain = 2, 
       OverrideSetback = 3, 
       OverrideBoth = 4, 
       Unknown = 5
   };

	
/// <summary>
/// BothSizingModes 2 is a separate code, not AutosizingMode 0 OR ManualSizingMode 1, which would
/// give 1.
/// </summary>
public enum SizingMode { 
      AutosizingMode = 0, 
      ManualSizingMode = 1,
      BothSizingModes = 2,
      Unknown = 3
   };


/// <summary>
/// Every value after Unset is a distinct power of two, so statuses combine with bitwise OR. For
/// example Autosized 2 | UserEdited 64 gives 66, and (value &amp; Locked) != 0 tests a single bit.
/// Unset 0 is the empty set, and Enum.HasFlag(Unset) returns true for every value because its flag
/// is zero.
/// </summary>
public enum SystemParameterStatusType {
      Unset = 0,
      Autosizable = 1,
      Autosized = 2,
      LinkedToSpaceData = 4,
      Invalid = 8,
      NotApplicable = 16,
      ReadOnly = 32,
      UserEdited = 64,
      LocalEdit = 128,
      SystemLinkPresent = 256,
      ModelSpaceAttribute = 512,
      LinkableInSpaceData = 1024,
      FromStandard = 2048,
      Locked = 4096
   };

/// <summary>
/// Values 0 to 18 each name one damper or fan link, NoLink 19 stands for no link, and Unknown 20
/// ends the list.
/// </summary>
public enum SystemLink { 
     COutsideAirMinEconomizerDamperLink = 0,
     COutsideAirNoMinEconomizerDamperLink = 1,
     COutsideAirVariableMinDamperLink = 2,
     COutsideAirFixedMinDamperLink = 3,
     CEnergyRecoveryBypassDamperLink = 4, 
     CHeatPipeBypassDamperLink = 5,
     CZoneMixingBoxDamperLink = 6    , 
     CReturnAirDamperLink = 7,     
     CEnergyRecoveryBypassLegacyDamperLink = 8, 
     CSeriesFPBDamperLink = 9,     
     CDCVMinOutsideAirEconomizerDamperLink = 10,
     CSupplyFanLink = 11,
     CSupplyTSPAdditionFanLink = 12,  
     CReturnFanLink = 13,          
     CExhaustFanLink = 14,          
     CFCUFanLink = 15,              
     CFPBFanLink = 16,              
     CPackageTerminalUnitFanLink = 17, 
     CUnitHeaterFanLink = 18,      
     NoLink = 19,                  
     Unknown = 20                  
   };

/// <summary>
/// Here Cooling is 0 and Heating is 1, whereas in HeatRecoverySourceSetpointThermalMode Heating is
/// 1 and Cooling is 2, so casting one to the other changes the mode.
/// </summary>
public enum ZoneRoomSetpointType { 
       Cooling = 0,                                                          
       Heating = 1,                                                          
       Unknown = 2
   };                                                                        
#endregion
}
