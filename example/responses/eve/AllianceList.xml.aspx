<?xml version="1.0" encoding="UTF-8"?>
<eveapi version="2">
  <result>
    <rowset name="alliances">
      <row allianceID="99000001" name="Outer Ring Pact" shortName="ORP" />
      <row allianceID="99000002" name="Far Reach Union" shortName="FRU" />
    </rowset>
  </result>
</eveapi>
