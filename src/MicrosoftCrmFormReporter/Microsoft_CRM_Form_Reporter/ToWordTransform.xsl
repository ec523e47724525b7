<?xml version="1.0" encoding="utf-8"?>
<!-- Turns a customizations.xml exported from Microsoft Dynamics CRM into the main part of a Word
     document: per entity with a form, its tabs, their sections and the fields in them, with
     labels in the requested language. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:w="http://schemas.openxmlformats.org/wordprocessingml/2006/main">
  <xsl:output method="xml" encoding="utf-8" standalone="yes"/>

  <!-- language code chosen in the program's language box -->
  <xsl:param name="requestedLanguage" select="1033"/>

  <xsl:template match="/">
    <w:document>
      <w:body>
        <xsl:apply-templates select="ImportExportXml/Entities/Entity[FormXml/forms/*/form]"/>
      </w:body>
    </w:document>
  </xsl:template>

  <xsl:template match="Entity">
    <xsl:variable name="localizedName" select="EntityInfo/entity/LocalizedNames/LocalizedName[@languagecode = $requestedLanguage]/@description"/>
    <xsl:call-template name="heading">
      <xsl:with-param name="style" select="'Heading1'"/>
      <xsl:with-param name="text">
        <xsl:choose>
          <xsl:when test="$localizedName"><xsl:value-of select="$localizedName"/></xsl:when>
          <xsl:otherwise><xsl:value-of select="Name/@LocalizedName"/></xsl:otherwise>
        </xsl:choose>
      </xsl:with-param>
    </xsl:call-template>
    <xsl:apply-templates select="FormXml/forms/*/form/tabs/tab"/>
  </xsl:template>

  <xsl:template match="tab">
    <xsl:call-template name="heading">
      <xsl:with-param name="style" select="'Heading2'"/>
      <xsl:with-param name="text" select="labels/label[@languagecode = $requestedLanguage]/@description"/>
    </xsl:call-template>
    <!-- CRM 4.0 holds sections in the tab, CRM 2011 and later in its columns -->
    <xsl:apply-templates select="sections/section | columns/column/sections/section"/>
  </xsl:template>

  <xsl:template match="section">
    <xsl:call-template name="heading">
      <xsl:with-param name="style" select="'Heading3'"/>
      <xsl:with-param name="text" select="labels/label[@languagecode = $requestedLanguage]/@description"/>
    </xsl:call-template>
    <w:tbl>
      <w:tblPr>
        <w:tblStyle w:val="TableGrid"/>
        <w:tblW w:w="5000" w:type="pct"/>
      </w:tblPr>
      <w:tblGrid>
        <w:gridCol w:w="4680"/>
        <w:gridCol w:w="4680"/>
      </w:tblGrid>
      <w:tr>
        <w:trPr><w:tblHeader/></w:trPr>
        <xsl:call-template name="cell"><xsl:with-param name="text" select="'Label'"/><xsl:with-param name="bold" select="true()"/></xsl:call-template>
        <xsl:call-template name="cell"><xsl:with-param name="text" select="'Field'"/><xsl:with-param name="bold" select="true()"/></xsl:call-template>
      </w:tr>
      <xsl:for-each select="rows/row/cell[control]">
        <w:tr>
          <xsl:call-template name="cell">
            <xsl:with-param name="text" select="labels/label[@languagecode = $requestedLanguage]/@description"/>
          </xsl:call-template>
          <xsl:call-template name="cell">
            <xsl:with-param name="text">
              <xsl:choose>
                <xsl:when test="control/@datafieldname"><xsl:value-of select="control/@datafieldname"/></xsl:when>
                <xsl:otherwise><xsl:value-of select="control/@id"/></xsl:otherwise>
              </xsl:choose>
            </xsl:with-param>
          </xsl:call-template>
        </w:tr>
      </xsl:for-each>
    </w:tbl>
  </xsl:template>

  <xsl:template name="heading">
    <xsl:param name="style"/>
    <xsl:param name="text"/>
    <w:p>
      <w:pPr><w:pStyle w:val="{$style}"/></w:pPr>
      <w:r><w:t><xsl:value-of select="$text"/></w:t></w:r>
    </w:p>
  </xsl:template>

  <xsl:template name="cell">
    <xsl:param name="text"/>
    <xsl:param name="bold" select="false()"/>
    <w:tc>
      <w:tcPr><w:tcW w:w="2500" w:type="pct"/></w:tcPr>
      <w:p>
        <w:r>
          <xsl:if test="$bold"><w:rPr><w:b/></w:rPr></xsl:if>
          <w:t><xsl:value-of select="$text"/></w:t>
        </w:r>
      </w:p>
    </w:tc>
  </xsl:template>
</xsl:stylesheet>
